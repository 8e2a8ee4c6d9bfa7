using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Receives the banner line, played sounds and opened URLs, which the tests search with
    /// Assert.Contains.
    /// </summary>
    readonly StringWriter console = new();
    readonly AnimationControl ac;
    readonly Animation cat;
    readonly GameObject rec;
    readonly AudioSource audio;

    public GameTests()
    {
        // The console is redirected before Load, so output from the first frame is captured as
        // well.
        Console.SetOut(console);
        Scene.Load();
        ac = GameObject.Find("AnimationControll").GetComponent<AnimationControl>();
        cat = ac.Cat.GetComponent<Animation>();
        rec = GameObject.Find("Rec");
        audio = rec.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Asleep means the Sleeping animation plus the Snoring clip looping on the Rec audio source.
    /// </summary>
    void AssertAsleep() =>
        Assert.Equal(("Sleeping", "Snoring", true, true), (cat.playing, audio.clip.name, audio.loop, audio.isPlaying));

    [Fact]
    public void Intro()
    {
        var splash = GameObject.Find("Splash").GetComponent<SplashScreens>();
        PlayerLoop.Play(3);
        // After three seconds the first splash has faded almost fully out, while the second is
        // still fully opaque.
        Assert.True(splash.splashs[0].color.a < 0.01f && splash.splashs[1].color.a == 1);
        PlayerLoop.Play(4);
        // This line comes from the banner client's ShowBannerView; the size 320x50 is
        // AdSize.Banner.
        Assert.Contains("banner: ca-app-pub-0000000000000000/0000000000 320x50 at Bottom", console.ToString());
        Assert.Contains("sound: Hi", console.ToString());
        Assert.Equal("Joy", cat.playing);
        Assert.All(splash.splashs, s => Assert.False(s.gameObject.activeSelf));
        PlayerLoop.Play(1);
        Assert.Equal("Idle", cat.playing);
        Assert.False(splash.enabled);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void Talk()
    {
        var status = rec.GetComponent<ButtonsTalk>().status;
        PlayerLoop.Touch(rec, true);
        PlayerLoop.Play(1);
        Assert.Equal(("Listening", "listening"), (cat.playing, status.sprite.name));
        PlayerLoop.Touch(rec, false);
        // Releasing switches the cat to Speaking at speed 1.6 and plays the clip taken from the
        // microphone.
        Assert.Equal(("Speaking", 1.6f, "Built-in Microphone", true), (cat.playing, cat["Speaking"].speed, audio.clip.name, audio.isPlaying));
        PlayerLoop.Play(1.1f);
        Assert.Equal("Speaking", cat.playing);
        PlayerLoop.Play(0.2f);
        // Speaking must end between 1.1 and 1.3 seconds after release, which returns the cat to
        // Idle, the status to idle and stops the audio.
        Assert.Equal(("Idle", "idle", false), (cat.playing, status.sprite.name, audio.isPlaying));
    }

    [Fact]
    public void Camera()
    {
        var pivot = GameObject.Find("CameraPivot").transform;
        // Holds one side for a second and then releases; the turn must keep growing in the same
        // direction during the next second and then stop, since a third second changes nothing.
        float Turn(string side)
        {
            var from = pivot.eulerAngles.y;
            PlayerLoop.Touch(GameObject.Find(side), true);
            PlayerLoop.Play(1);
            PlayerLoop.Touch(GameObject.Find(side), false);
            var held = pivot.eulerAngles.y - from;
            PlayerLoop.Play(1);
            var eased = pivot.eulerAngles.y - from;
            PlayerLoop.Play(1);
            Assert.Equal(eased, pivot.eulerAngles.y - from);
            Assert.True(Math.Abs(eased) > Math.Abs(held) && Math.Sign(eased) == Math.Sign(held));
            return eased;
        }
        Assert.True(Turn("Right") > 0);
        Assert.True(Turn("Left") < 0);
    }

    [Fact]
    public void Menu()
    {
        var ui = GameObject.Find("UI").GetComponent<UIControl>();
        ui.GotoStore();
        // While the store is shown, a press on Rec must not make the cat listen.
        PlayerLoop.Touch(rec, true);
        Assert.Equal((true, false, "Idle"), (ui.StoreAre.activeSelf, ui.PlayArea.activeSelf, cat.playing));
        ui.GotoPlay();
        PlayerLoop.Touch(rec, true);
        Assert.Equal((false, true, "Listening"), (ui.StoreAre.activeSelf, ui.PlayArea.activeSelf, cat.playing));
        ui.BuyGame();
        Assert.Contains("open: http://www.renneza.com", console.ToString());
        var quit = false;
        Application.quitting += () => quit = true;
        ui.QuitGame();
        Assert.True(quit);
    }

    [Fact]
    public void Reactions()
    {
        PlayerLoop.Play(1);
        ac.PlayAnimation("Sad");
        Assert.Contains("sound: Sad", console.ToString());
        // Sad is registered with a length of 2 seconds, so the cat is still Sad at 1.9 seconds and
        // back in Idle at 2.1.
        PlayerLoop.Play(1.9f);
        Assert.Equal("Sad", cat.playing);
        PlayerLoop.Play(0.2f);
        Assert.Equal("Idle", cat.playing);
        ac.PlayAnimation("Sleep");
        AssertAsleep();
    }

    [Fact]
    public void FallsAsleepWhenLeftAlone()
    {
        // Left untouched, the cat must still be idle after 37 seconds of play and asleep within
        // one more second.
        PlayerLoop.Play(37);
        Assert.Equal("Idle", cat.playing);
        PlayerLoop.Play(1);
        AssertAsleep();
    }
}
