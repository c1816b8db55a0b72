/*
 * Checks the menu scripts one by one: each test makes a component with Make, adds the Animation or
 * AudioSource it drives, runs frames or timed runs through the host, and reads animation names,
 * played clips, PlayerPrefs, positions, loads, urls and the host log.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void PlayOpensTheLevelSelectionOneSecondAfterTheClick()
    {
        mainmenu menu = Make<mainmenu>("Menu");
        menu.playbtn = new GUIStyle();
        menu.sound1 = new AudioClip();
        AudioSource audio = menu.gameObject.AddComponent<AudioSource>();
        // Starting paused at timeScale 0, the menu's first frame is expected to restore 1.
        Time.timeScale = 0;
        Host.Frame();
        Assert.Equal(1, Time.timeScale);

        // The load waits about a second: none at 0.9 s, one at 1.1 s, with the click sound played
        // once.
        Press(1024 / 2 + 270, 768 - 250, 233, 233);
        Host.Run(0.9f);
        Assert.Empty(Host.loads);
        Host.Run(0.2f);
        Assert.Equal(new object[] { "levelselection1" }, Host.loads);
        Assert.Equal(menu.sound1, audio.played.Single());
    }

    [Fact]
    public void RateAndMoreOpenTheirPages()
    {
        Make<mainmenu>("Menu");
        Host.Frame();
        Press(5, 768 - 120, 100, 100);
        Press(110, 768 - 120, 100, 100);
        Assert.Equal(2, Host.urls.Count);
        // Only substrings of the two opened pages are checked, in click order.
        Assert.Contains("details?id=", Host.urls[0]);
        Assert.Contains("developer?id=", Host.urls[1]);
        Assert.Empty(Host.loads);
    }

    [Fact]
    public void MusicPlaysAgainWhenItEndsWhileMusicIsOneAndStopsOtherwise()
    {
        bgmusic music = Make<bgmusic>("Music");
        // Both clips last 2 s; with Music 1 the clip plays once by 1.9 s and again by 2.1 s.
        music.bgmusicaud = new AudioClip { length = 2 };
        AudioSource audio = music.gameObject.AddComponent<AudioSource>();
        audio.clip = new AudioClip { length = 2 };
        PlayerPrefs.SetInt("Music", 1);
        Host.Frame();
        Assert.True(audio.isPlaying);
        Host.Run(1.9f);
        Assert.Single(audio.played);
        Host.Run(0.2f);
        Assert.Equal(2, audio.played.Count);

        // Any value other than 1 stops the music within one frame, and nothing replays over the
        // next 3 s.
        PlayerPrefs.SetInt("Music", 2);
        Host.Frame();
        Assert.False(audio.isPlaying);
        Host.Run(3);
        Assert.Equal(2, audio.played.Count);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(0, 0)]
    public void MenuCreatureWalksToItsTargetThenBreathesFireAndIdles(int fx, int fireSounds)
    {
        PlayerPrefs.SetInt("FX", fx);
        // The walk target is the point tagged target4 at z 32. Expected timeline: about 6 units
        // walked and shake 2 at 1 s, spitfire animation at 2.5 s, flames and shake 1 at 4.5 s,
        // flames off and shake 2 at 8 s, idle by 9 s.
        Point(0, 32, "target4");
        PredatorMenu creature = Make<PredatorMenu>("Predator");
        creature.myTransform = creature.transform;
        creature.Spitfire = Make<ParticleSystem>("Flames");
        creature.firesound = new AudioClip();
        Animation animation = creature.gameObject.AddComponent<Animation>();
        AudioSource audio = creature.gameObject.AddComponent<AudioSource>();

        Host.Run(1);
        Assert.Equal("walk", animation.playing);
        Assert.InRange(creature.transform.position.z, 5.9f, 6.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("shake"));
        Host.Run(1.5f);
        Assert.Equal("predator anim spitfire", animation.playing);
        Assert.False(creature.Spitfire.isPlaying);
        Host.Run(2);
        Assert.True(creature.Spitfire.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("shake"));
        Assert.Equal(fireSounds, audio.played.Count);
        Host.Run(3.5f);
        Assert.False(creature.Spitfire.isPlaying);
        Assert.Equal(2, PlayerPrefs.GetInt("shake"));
        Assert.Equal("predator anim spitfire", animation.playing);
        Host.Run(1);
        Assert.Equal("idle", animation.playing);
        Assert.Equal(fireSounds, audio.played.Count);
    }

    [Fact]
    public void ChaosDragonWalksItsWaypointsThenIdlesNearTheCamera()
    {
        Transform[] points = { Point(0, 12, "chaos1"), Point(12, 12, "chaos2"), Point(12, 0, "chaos3"), Point(-30, -40, "MainCamera") };
        chaosdragonlevelselect dragon = Make<chaosdragonlevelselect>("Chaos");
        Animation animation = dragon.gameObject.AddComponent<Animation>();
        // stages records each new value of dragon.number; when it changes to n, the dragon must be
        // within 5.1 of waypoint n minus 1, so 1 is reached at chaos1 and 3 at chaos3. The loop
        // stops at idle or after 3600 frames.
        List<float> stages = new List<float> { 0 };
        for (int frame = 0; frame < 60 * 60 && animation.playing != "idle"; frame++)
        {
            Host.Frame();
            if (dragon.number == stages[stages.Count - 1]) continue;
            stages.Add(dragon.number);
            Assert.InRange((points[stages.Count - 2].position - dragon.transform.position).magnitude, 0, 5.1f);
        }
        Assert.Equal(new float[] { 0, 1, 2, 3 }, stages);
        Assert.Equal("idle", animation.playing);
        Assert.InRange((points[3].position - dragon.transform.position).magnitude, 34, 35);
    }

    [Fact]
    public void CameraFollowsItsTargetOnXAndZAtItsOwnHeight()
    {
        smoothcamera camera = Make<smoothcamera>("Camera");
        camera.transform.position = new Vector3(0, 10, 0);
        camera.enemy = Point(5, 7);
        // The target's height is moved to 3 so the test shows the camera keeps its own height of
        // 10 while taking x 5 and z 7 in one frame.
        camera.enemy.position = new Vector3(5, 3, 7);
        Host.Frame();
        Assert.Equal(new Vector3(5, 10, 7), camera.transform.position);
    }

    [Fact]
    public void IdlePlaysEveryFrame()
    {
        Animation animation = Make<idle>("Creature").gameObject.AddComponent<Animation>();
        Host.Frame();
        Assert.Equal("idle", animation.playing);
        // Stopping idle lasts only until the next frame.
        animation.Stop("idle");
        Host.Frame();
        Assert.Equal("idle", animation.playing);
    }

    [Fact]
    public void OnlyThePlayerEnteringTheTriggerIsLogged()
    {
        collision trigger = Make<collision>("Trigger");
        Host.Frame();
        // An object named Rock and tagged Enemy logs nothing; one named and tagged Player logs
        // "abc" once.
        trigger.SendMessage("OnTriggerEnter", Make<Collider>("Rock", "Enemy"));
        Assert.Empty(Host.log);
        trigger.SendMessage("OnTriggerEnter", Make<Collider>("Player", "Player"));
        Assert.Equal(new[] { "abc" }, Host.log);
    }

    [Fact]
    public void OnlyThePlayerEnteringTheTriggerDoublesTheScore()
    {
        collisionenter trigger = Make<collisionenter>("Trigger");
        Host.Frame();
        trigger.SendMessage("OnTriggerEnter", Make<Collider>("Rock", "Enemy"));
        Assert.False(score.doublescore);
        trigger.SendMessage("OnTriggerEnter", Make<Collider>("Player", "Player"));
        Assert.True(score.doublescore);
    }
}
