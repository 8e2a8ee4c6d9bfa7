// Builds the scene that the Unity editor would load, with blank placeholders for the art, and plays its first frame.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static void Load()
    {
        // Reset clears all objects, coroutines and the clock, so each call to Load (every test
        // calls it) builds the scene from scratch.
        PlayerLoop.Reset();
        var cat = new GameObject("Cat").AddComponent<Animation>();
        // Each clip is registered on the cat's Animation under its own name, giving an
        // AnimationState with the clip's length that can later be looked up by that name.
        AnimationClip Clip(string name, float length)
        {
            var clip = new AnimationClip { name = name, length = length };
            cat.AddClip(clip, name);
            return clip;
        }
        // The name is kept as written, because the tests find this object by it.
        var ac = new GameObject("AnimationControll").AddComponent<AnimationControl>();
        ac.Cat = cat.gameObject;
        ac.Idle = Clip("Idle", 2);
        ac.Listening = Clip("Listening", 1);
        ac.Speaking = Clip("Speaking", 1);
        ac.Joy = Clip("Joy", 1.5f);
        ac.Rise = Clip("Rise", 1.5f);
        ac.Sleeping = Clip("Sleeping", 3);
        // Sad and Play are registered only under their names and are not assigned to any
        // AnimationControl field.
        Clip("Sad", 2);
        Clip("Play", 2.5f);
        // The cat starts in Idle, so Show always has a registered state to read its speed from.
        cat.CrossFade("Idle");
        ac.SleepingSound = new AudioClip { name = "Snoring", length = 2 };
        ac.SadSound = new AudioClip { name = "Sad", length = 1 };

        // Rec holds both the AudioSource and ButtonsTalk, so a press or release sent to Rec
        // reaches ButtonsTalk.
        var rec = new GameObject("Rec");
        ac.AudioPlayer = rec.AddComponent<AudioSource>();
        var talk = rec.AddComponent<ButtonsTalk>();
        talk.ac = ac;
        // The sprites are ordered idle, listening, speaking, and the status image starts on the
        // first.
        talk.sts = new[] { "idle", "listening", "speaking" }.Select(s => new Sprite { name = s }).ToArray();
        talk.status = new GameObject("Status").AddComponent<Image>();
        talk.status.sprite = talk.sts[0];

        var pivot = new GameObject("CameraPivot").transform;
        // Both zones turn the same pivot; only the Right flag tells them apart, and Show reaches
        // the pivot through the zone named Right.
        foreach (var side in new[] { "Left", "Right" })
        {
            var zone = new GameObject(side).AddComponent<RotatControl>();
            zone.Right = side == "Right";
            zone.CameraPivot = pivot;
        }

        var ui = new GameObject("UI").AddComponent<UIControl>();
        ui.PlayArea = new GameObject("PlayArea");
        ui.StoreAre = new GameObject("StoreArea");
        ui.StoreAre.AddComponent<Store>();
        // StoreArea starts inactive, so it gets no Start or Update calls and GameObject.Find skips
        // it until it is shown.
        ui.StoreAre.SetActive(false);

        var splash = new GameObject("Splash").AddComponent<SplashScreens>();
        splash.hiSound = new AudioClip { name = "Hi", length = 1 };
        // The three splash images are named Splash1, Splash2 and Splash3.
        splash.splashs = Enumerable.Range(1, 3).Select(i => new GameObject("Splash" + i).AddComponent<Image>()).ToArray();
        // One frame runs Start once on every enabled behaviour of every active object, then a
        // first Update, before any command is read.
        PlayerLoop.Frame();
    }

    // One line of what the player sees and hears.
    public static string Show()
    {
        // Each lookup needs its object to be active, and cat.playing must be a registered clip
        // name, or the indexer below throws.
        var cat = GameObject.Find("Cat").GetComponent<Animation>();
        var talk = GameObject.Find("Rec").GetComponent<ButtonsTalk>();
        var pivot = GameObject.Find("Right").GetComponent<RotatControl>().CameraPivot;
        var ui = GameObject.Find("UI").GetComponent<UIControl>();
        return $"{Time.realtimeSinceStartup:0.00}s cat {cat.playing} x{cat[cat.playing].speed} audio {(talk.Music.isPlaying ? talk.Music.clip.name : "none")}"
            + $" status {talk.status.sprite.name} turn {pivot.eulerAngles.y:0.0} {(ui.PlayArea.activeSelf ? "play" : "store")}";
    }
}
