/*
 * Drives the cat's Animation component and an audio source through named states: each Make method
 * cross-fades to one clip and zeroes an inactivity timer, and Update puts the cat to sleep after
 * 30 seconds without such a call. PlayAnimation takes clips by name and, for timed clips, counts
 * down their length so Update can return to Idle.
 */
using UnityEngine;

public class AnimationControl : MonoBehaviour {

    public GameObject Cat;
    public AudioSource AudioPlayer;
    public AnimationClip Listening, Speaking, Idle, Joy,Rise,Sleeping;
    public AudioClip SleepingSound;
    public AudioClip SadSound;

    Animation ani;
    bool isPlaying = false;
    float ClipLength;
        float time;
        bool isSleeping;


	// Use this for initialization
	void Start () {

        ani = Cat.GetComponent<Animation>();

        }
	
	// Update is called once per frame
	void Update () {
            time += Time.deltaTime;

            // Sleep fires only while isSleeping is false, and because every Make method zeroes
            // time, any interaction restarts the 30-second count.
            if(time >=30f && !isSleeping){isSleeping = true;MakeSleep(); time =0;}

        if(isPlaying) {
            ClipLength -= Time.deltaTime;
            // Example: a 2.5-second clip reaches zero after 2.5 seconds of frames, and MakeIdle
            // then also stops the audio source.
            if (ClipLength <= 0) { isPlaying = false; MakeIdle(); }
        }
    }
        public void MakeIdle()
        {
            AudioPlayer.Stop();
            time = 0;
            if (ani.name != Idle.name) { ani.CrossFade(Idle.name); ani[Idle.name].speed = 1; }
        }
        public void MakeListen()
        {
            AudioPlayer.Stop();
            time = 0;
            if (ani.name != Listening.name) { ani.CrossFade(Listening.name); ani[Listening.name].speed = 1; }
        }
        public void MakeSpeak()
        {
            AudioPlayer.Stop();
           time = 0; 
            if (ani.name != Speaking.name) { ani.CrossFade(Speaking.name); ani[Speaking.name].speed = 1.6f;}
        }
        public void MakeJoy()
        {
           time = 0; 
            if (ani.name != Joy.name) { ani.CrossFade(Joy.name); ani[Joy.name].speed = 1.6f; }
        }
        public void MakeRise()
        {
           time = 0; 
            if (ani.name != Rise.name) { ani.CrossFade(Rise.name); ani[Rise.name].speed = 1.6f; }
        }
        public void MakeSleep()
        {
            // The sleep sound loops until another method calls AudioPlayer.Stop.
            AudioPlayer.clip= SleepingSound;
            AudioPlayer.loop = true;
            AudioPlayer.Play();
            time = 0;
            if (ani.name != Sleeping.name) { ani.CrossFade(Sleeping.name); ani[Sleeping.name].speed = 1.6f; }
            
        }
        public void PlayAnimation(string AnimationName)
        {
            if (AnimationName == "Sad" || AnimationName == "Play")
            {
                // PlayClipAtPoint plays through its own temporary source, so the AudioPlayer.Stop
                // below does not cut this sound.
                if (AnimationName == "Sad") { AudioSource.PlayClipAtPoint(SadSound,transform.position); }
                ClipLength = ani[AnimationName].length;
                isPlaying = true;
            }
            // This is not an else-if, so Sad and Play also reach the cross-fade below.
            if (AnimationName == "Sleep")
            {
                MakeSleep();
            }
            else
            {
                AudioPlayer.Stop();
                ani.CrossFade(AnimationName);
            }
        }
}
