/*
 * Drives the hunt creature and the hunt's GUI through the Scene host: each test builds objects,
 * advances game time with Host.Run or Host.Frame, presses buttons with Press, and checks animation
 * names, positions, played clips, drawn items and loaded scenes. Creature fills a
 * PredatorFighting2 and stores its Animation and AudioSource in fields that Played and the
 * assertions read, so it must run first. Hunt sets guiscript's static hint, time limit and target
 * count, then draws the hint screen with one frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests : Scene
{
    Animation animation;
    AudioSource audio;

    // The creature of the hunt on ground of height 5, filled as the inspector would; the player
    // and its rival stand ahead of it.
    PredatorFighting2 Creature(float player, float rival)
    {
        Make<Terrain>("Terrain").height = 5;
        PredatorFighting2 creature = Make<PredatorFighting2>("Predator", "Dragon1");
        creature.myTransform = creature.transform;
        creature.player = Point(0, player);
        creature.dragontarget = Point(0, rival);
        creature.Spitfire = Make<ParticleSystem>("Flames");
        creature.firesound = new AudioClip();
        creature.roarsound = new AudioClip();
        creature.deathsound = new AudioClip();
        creature.healthtexture = new Texture();
        creature.textstyle = new GUIStyle();
        animation = creature.gameObject.AddComponent<Animation>();
        audio = creature.gameObject.AddComponent<AudioSource>();
        return creature;
    }

    /// <summary>
    /// Works only after Creature has set audio.
    /// </summary>
    int Played(AudioClip clip) { return audio.played.Count(c => c == clip); }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(0, 0)]
    public void IdleTheCreatureWalksOnTheGroundToItsRivalAndBreathesFire(int fx, int fireSounds)
    {
        // Case 1,1 expects one fire sound by 5 s; case 0,0 expects none.
        PlayerPrefs.SetInt("FX", fx);
        // Unshot, it should head for the close rival at z 40, not the player at z 200.
        PredatorFighting2 creature = Creature(200, 40);
        Host.Run(1);
        Assert.Equal("walk", animation.playing);
        // About 5 units moved in the first second, standing on the terrain height of 5.
        Assert.Equal(5, creature.transform.position.y);
        Assert.InRange(creature.transform.position.z, 4.9f, 5.1f);
        Assert.Equal(230, Drawn(creature.healthtexture).rect.width, 3);
        // By total time: spitfire animation without flames at 3 s, flames at 5 s, idle at 9 s, and
        // a second spitfire animation by 10.3 s.
        Host.Run(2);
        Assert.Equal("predator anim spitfire", animation.playing);
        Assert.False(creature.Spitfire.isPlaying);
        Host.Run(2);
        Assert.True(creature.Spitfire.isPlaying);
        Assert.Equal(fireSounds, Played(creature.firesound));
        Host.Run(4);
        Assert.False(creature.Spitfire.isPlaying);
        Assert.Equal("idle", animation.playing);
        Host.Run(1.3f);
        Assert.Equal(2, animation.played.Count(a => a == "predator anim spitfire"));
        Assert.Equal(100, PlayerHealth.playerhealth);
    }

    [Fact]
    public void OnceShotItChasesThePlayerAndDrainsItsHealthWithinTwenty()
    {
        // Raising hitbullet should turn it to the player at z 50 instead of the far rival at z
        // 500.
        PredatorFighting2 creature = Creature(50, 500);
        BulletHit.hitbullet = true;
        Host.Run(1);
        // About 10 units in one second, twice the unshot pace.
        Assert.InRange(creature.transform.position.z, 9.9f, 10.1f);
        Assert.Equal(100, PlayerHealth.playerhealth);
        Host.Run(2.5f);
        Assert.Equal("predator anim spitfire", animation.playing);
        // By 3.5 s the fire has drained 12 to 16 points; clearing the flag then stops the drain.
        Assert.InRange(100 - PlayerHealth.playerhealth, 12, 16);

        BulletHit.hitbullet = false;
        float health = PlayerHealth.playerhealth;
        Host.Run(1);
        Assert.Equal(health, PlayerHealth.playerhealth);
    }

    [Fact]
    public void ABodyHitOnItHoldsItInOffenseWithARoarForThreeSeconds()
    {
        PredatorFighting2 creature = Creature(200, 500);
        Host.Frame();
        // The hit names Dragon2 while this creature is tagged Dragon1, so the flag stays raised
        // and it keeps walking.
        Hit_Body.name = "Dragon2";
        Hit_Body.hitbody = true;
        Host.Run(0.5f);
        Assert.True(Hit_Body.hitbody);
        Assert.Equal("walk", animation.playing);

        Hit_Body.name = "Dragon1";
        Host.Frame();
        Assert.False(Hit_Body.hitbody);
        Assert.Equal("offense", animation.playing);
        // From here: one roar by 1.1 s, still in place at 3.0 s, walking again by 3.5 s with no
        // second roar.
        Vector3 held = creature.transform.position;
        Host.Run(1.1f);
        Assert.Equal(1, Played(creature.roarsound));
        Host.Run(1.9f);
        Assert.Equal(held, creature.transform.position);
        Host.Run(0.5f);
        Assert.Equal("walk", animation.playing);
        Assert.Equal(1, Played(creature.roarsound));
    }

    [Fact]
    public void HitLabelsShowForTwoSeconds()
    {
        Creature(200, 500);
        Hit_Body.name = "Dragon1";
        Hit_Body.bodytext = Hit_Head.headtext = true;
        Host.Run(1.9f);
        Assert.NotNull(Drawn("Body Shoot"));
        Assert.NotNull(Drawn("Head Shoot"));
        // Shown at 1.9 s, gone by 2.1 s.
        Host.Run(0.2f);
        Assert.Null(Drawn("Body Shoot"));
        Assert.Null(Drawn("Head Shoot"));
    }

    /// <summary>
    /// loadedLevel 2 is the scene a restart is expected to reload.
    /// </summary>
    guiscript Hunt()
    {
        guiscript hunt = Make<guiscript>("GUI");
        hunt.hintbg = new Texture();
        hunt.pausedtext = new Texture();
        hunt.failedtext = new Texture();
        guiscript.hint = "Find the creatures";
        guiscript.headhint = "Aim for the head";
        guiscript.time_Limit = 15;
        guiscript.animal = 4;
        Application.loadedLevel = 2;
        Host.Frame();
        return hunt;
    }

    [Fact]
    public void TheHintScreenLeadsToACountdownThatHoldsWhilePaused()
    {
        guiscript hunt = Hunt();
        Assert.NotNull(Drawn(hunt.hintbg));
        Assert.NotNull(Drawn("Aim for the head"));
        Host.Run(2);
        // Dismissed after 2 s, the clock reads 12 three seconds later, that is 15 minus 3, so time
        // on the hint screen does not count.
        Press(512 - 150, 384 + 110, 300, 100);
        Host.Run(3);
        Assert.Null(Drawn(hunt.hintbg));
        Assert.NotNull(Drawn("12"));
        Assert.NotNull(Drawn("0 / 4"));

        // Five seconds pass at timeScale 0, yet the clock still reads 12 after resume.
        Press(1024 - 100, 80, 80, 80);
        Assert.Equal(0, Time.timeScale);
        Host.Run(5);
        Assert.NotNull(Drawn(hunt.pausedtext));
        Press(512 - 220, 384 - 100, 333, 109);
        Host.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Drawn("12"));

        // The middle button of the pause menu reloads level 2; the lower one loads LevelSelection.
        Press(1024 - 100, 80, 80, 80);
        Press(512 - 220, 384 - 10, 333, 109);
        Press(1024 - 100, 80, 80, 80);
        Press(512 - 220, 384 + 80, 333, 109);
        Assert.Equal(new object[] { 2, "LevelSelection" }, Host.loads);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void WhenTheCountdownRunsOutTheHuntIsLost()
    {
        guiscript hunt = Hunt();
        Press(512 - 150, 384 + 110, 300, 100);
        // Half a second left is drawn as 1.
        Host.Run(14.5f);
        Assert.NotNull(Drawn("1"));
        Assert.False(guiscript.gameover);
        Host.Run(1);
        Assert.True(guiscript.gameover);
        Assert.NotNull(Drawn(hunt.failedtext));
    }

    [Fact]
    public void GameOverHoldsTheCreatureAndOffersRetryAndMenu()
    {
        // With gameover and hitbullet both raised, it should neither move nor drain the player 10
        // ahead.
        PredatorFighting2 creature = Creature(10, 500);
        guiscript hunt = Hunt();
        Press(512 - 150, 384 + 110, 300, 100);
        guiscript.gameover = BulletHit.hitbullet = true;
        Vector3 held = creature.transform.position;
        Host.Run(2);
        Assert.Equal(held, creature.transform.position);
        Assert.Equal(100, PlayerHealth.playerhealth);
        Assert.Null(Drawn(creature.healthtexture));
        Assert.NotNull(Drawn(hunt.failedtext));
        Press(512 - 220, 384 - 100, 333, 109);
        Press(512 - 220, 384 + 10, 333, 109);
        Assert.Equal(new object[] { 2, "LevelSelection" }, Host.loads);
    }

    // The creature of the hunt dies; guiscript counts its kill, stops the countdown and succeeds.
    [Fact]
    public void AtZeroHealthItDiesOnceAndTheHuntCountsTheKillThreeSecondsLater()
    {
        PredatorFighting2 creature = Creature(200, 500);
        Hunt();
        // Health is zeroed at 1.5 s: death animation by 4.4 s, the kill counted between 4.4 and
        // 4.6 s, success between 7.5 and 7.7 s.
        guiscript.animal = 1;
        Press(512 - 150, 384 + 110, 300, 100);
        Host.Run(1.5f);
        PredatorFighting2.healthenemy6 = 0;
        Hit_Body.name = "Dragon1";
        Host.Run(2.9f);
        Assert.Equal("death", animation.playing);
        Assert.NotNull(Drawn("0 / 1"));
        Assert.Equal(0, Drawn(creature.healthtexture).rect.width);
        Host.Run(0.2f);
        Assert.NotNull(Drawn("1 / 1"));
        // 15 minus 4.6 leaves 10.4, drawn as 11, and the clock holds there.
        Assert.NotNull(Drawn("11"));
        Host.Run(2.9f);
        Assert.NotNull(Drawn("11"));
        Assert.False(guiscript.missionsuccess);
        Host.Run(0.2f);
        Assert.True(guiscript.missionsuccess);
        Assert.Equal(1, Played(creature.deathsound));
        Assert.Equal(new[] { "death" }, animation.played.SkipWhile(a => a != "death"));

        // Quit comes only with the next frame, not during the key call.
        Host.Key(KeyCode.Escape);
        Assert.False(Host.quit);
        Host.Frame();
        Assert.True(Host.quit);
    }
}
