/*
 * Implements hold-to-talk: pressing starts looping microphone capture and the listening pose, and
 * releasing ends capture, plays the recording back and shows the speaking pose. UIControl toggles
 * isAct to block this.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

[RequireComponent(typeof(AudioSource))]

public class ButtonsTalk : MonoBehaviour {

    public AudioSource Music;

        public AudioMixer Mixer;
        public AnimationControl ac;
        public Sprite[] sts;
        public Image status;

    void Start()
    {
        Music = GetComponent<AudioSource>();
    }

    bool isAct = true;
    public void SetFalse(){isAct = false;}
    public void SetTrue(){isAct = true;}
    void Update()
    {
        if(recording){len+=Time.deltaTime;}
        // len counts up while held and down after release, so holding 3 seconds returns the cat to
        // idle about 3.2 seconds after release. At startup len is 0, so idle is set once after 0.2
        // seconds.
        if(recording == false && len > -0.2f){len-=Time.deltaTime;
                if(len<= -0.2f){ ac.MakeIdle(); status.sprite = sts[0];}
        }
    }

    bool recording;

    void OnMouseDown()
    {
       if(isAct==true) {
           len = 0;
        Music.Stop();
        Music.volume = 0;
        Music.loop = true;
        Clip = Microphone.Start("Built-in Microphone", true, 100, 41100);
        recording = true;
        status.sprite = sts[1];
        ac.MakeListen();
           }
    }
        float len;
    AudioClip Clip;

    void OnMouseUp()
    {if(isAct==true) {
        Microphone.End("Built-in Microphone");
        recording = false;
        status.sprite = sts[2];
        ac.MakeSpeak();
        Music.clip = Clip;
        Music.Play();
        Music.volume = 1;Music.loop = false;
    }
    }
}
