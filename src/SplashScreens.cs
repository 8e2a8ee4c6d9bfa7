/*
 * Runs the opening sequence as a timed coroutine: it keeps the screen awake, requests a banner
 * early in the launch, and fades splash images in turn. It then makes the cat greet with Joy and a
 * sound before returning it to Idle and disabling itself. Update fades whichever image current
 * points at while fade is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashScreens : MonoBehaviour {
        public AudioClip hiSound;
    public Image[] splashs;

    bool fade;

    int current;

    // Use this for initialization
    IEnumerator Start ()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;


                // The banner is requested only within the first 10 seconds since startup, so a
                // later reload of this scene does not request it again.
                if(Time.realtimeSinceStartup<10f)
                {      
                        NewAdmob.Admob.BannerStart("ca-app-pub-0000000000000000/0000000000");

                }

                current =0;
        yield return new WaitForSeconds(2f);
        fade = true;
        yield return new WaitForSeconds(1f);
        fade = false;
        current=1;
        yield return new WaitForSeconds(1.5f);
        fade = true;
        yield return new WaitForSeconds(1f);
        // fade stays true here, so image 2 fades during the next second.
        current=2;
        yield return new WaitForSeconds(1f);
        splashs[1].gameObject.SetActive(false);
        splashs[0].gameObject.SetActive(false);
                splashs[2].gameObject.SetActive(false);
                GameObject.Find("AnimationControll").GetComponent<AnimationControl>().MakeJoy();
                  AudioSource.PlayClipAtPoint(hiSound,transform.position);
            yield return new WaitForSeconds(hiSound.length);
                GameObject.Find("AnimationControll").GetComponent<AnimationControl>().MakeIdle();                         
                this.enabled = false;


    }

    // Update is called once per frame
    void Update () 

    {
        if(fade == true)
        {
            Color transparent = new Color(1,1,1,0);
            splashs[current].color =   Color.Lerp(splashs[current].color, transparent, Time.deltaTime * 5f);
        }
        
	}
}
