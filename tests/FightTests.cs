/*
 * Tests the fight scene's level controller, its three enemy kinds, the health bars and the gui
 * overlay by running Host frames. Objects are filled as the inspector would, with public fields
 * written by name through reflection, so one setup serves types whose fields differ. Results are
 * read from static fields such as PlayerController.playerhealth, fire.playerdeath and
 * gui.missioncomplete, and from PlayerPrefs, Host.loads, the audio and animation records and what
 * the last frame drew.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests : Scene
{
    Transform player;
    Transform[] points;
    MonoBehaviour enemy;
    Animation animation;
    AudioSource audio;
    ParticleSystem flames;
    GameObject sphere;
    readonly Texture bar = new Texture();
    readonly AudioClip deathSound = new AudioClip(), burstSound = new AudioClip();

    /// <summary>
    /// Reads a public static field by name; if the type lacks that name, GetField gives null and
    /// the call throws.
    /// </summary>
    static object Get(Type type, string field) { return type.GetField(field).GetValue(null); }

    /// <summary>
    /// Writes a public field by name, static or not, and skips any name the target's type does not
    /// declare, so Enemy can offer every name any of the three enemy types uses.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        var f = target.GetType().GetField(field);
        if (f != null) f.SetValue(f.IsStatic ? null : target, value);
    }

    // An enemy of the "1level" scene, filled as the inspector would: its patrol points, the player,
    // its flames, its sphere, its bar and sounds. The player starts far off.
    void Enemy(Type type)
    {
        player = Point(0, 500);
        player.gameObject.AddComponent<Animation>();
        points = new[] { Point(0, 8), Point(8, 8), Point(8, 0), Point(0, -4) };
        GameObject go = new GameObject("Enemy");
        animation = go.AddComponent<Animation>();
        audio = go.AddComponent<AudioSource>();
        // AddComponent is closed over the runtime type by reflection, because the enemy type
        // arrives as a Type argument.
        enemy = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        flames = Make<ParticleSystem>("Flames");
        sphere = new GameObject("Sphere");
        string[] patrol = { "startpoint", "point2", "point3", "point4" };
        for (int i = 0; i < 4; i++) Set(enemy, patrol[i], points[i]);
        Set(enemy, "mytransform", go.transform);
        Set(enemy, "enemy", player);
        Set(enemy, "enemyfire", flames);
        Set(enemy, "sphere", sphere);
        // The same sphere goes under both names, so the death test can check it whichever name the
        // type declares.
        Set(enemy, "sphere3", sphere);
        foreach (var f in new[] { "healthbar2", "healthbar3", "healthbar4" }) Set(enemy, f, bar);
        Set(enemy, "sound3", deathSound);
        Set(enemy, "sound", deathSound);
        Set(enemy, "sound1", burstSound);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    public void TheLevelPlacesThePlayerAndShowsOnlyItsAnimals(int level)
    {
        PlayerPrefs.SetInt("Levels", level);
        levelcontroller controller = Make<levelcontroller>("Level");
        GameObject[] spawns = new GameObject[4], animals = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            spawns[i] = Point(10 * i, 5).gameObject;
            // Spawn i faces along (i, 0, 1), so the spawns' rotations differ and the rotation
            // check shows which one the player took.
            spawns[i].transform.rotation = Quaternion.LookRotation(new Vector3(i, 0, 1));
            animals[i] = new GameObject("Animals");
            Set(controller, "level" + (i + 1) + "playerPoint", spawns[i]);
            Set(controller, "level" + (i + 1) + "animals", animals[i]);
        }
        controller.player = new GameObject("Player");
        Host.Frame();

        Assert.Equal(spawns[level - 1].transform.position, controller.player.transform.position);
        Assert.Equal(spawns[level - 1].transform.rotation, controller.player.transform.rotation);
        for (int i = 0; i < 4; i++)
        {
            // Only the chosen level's animals and spawn stay active: for level 2, index 1.
            Assert.Equal(i == level - 1, animals[i].activeSelf);
            Assert.Equal(i == level - 1, spawns[i].activeSelf);
        }
    }

    [Fact]
    public void AnotherLevelNumberLeavesTheSceneAsItIs()
    {
        PlayerPrefs.SetInt("Levels", 5);
        levelcontroller controller = Make<levelcontroller>("Level");
        controller.level1animals = new GameObject("Animals");
        controller.player = Point(3, 3).gameObject;
        Host.Frame();
        Assert.True(controller.level1animals.activeSelf);
        // Point(3, 3) stands at (3, 0, 3), so this shows the player was not moved.
        Assert.Equal(new Vector3(3, 0, 3), controller.player.transform.position);
    }

    [Theory]
    [InlineData(typeof(enemy2controller), "walk")]
    [InlineData(typeof(enemy3), "Walk")]
    [InlineData(typeof(enemy4), "walk")]
    public void EnemiesPatrolTheirFourPointsInTurn(Type type, string walk)
    {
        Enemy(type);
        int next = 0;
        // Stops after 40 s of frames or once a fifth point is reached; the fifth is startpoint
        // again, which shows the patrol wraps around.
        for (int frame = 0; frame < 60 * 40 && next < 5; frame++)
        {
            Host.Frame();
            // Within 2.1 units counts as reached; next % 4 maps the fifth target, next 4, back to
            // points[0].
            if ((points[next % 4].position - enemy.transform.position).magnitude <= 2.1f) next++;
        }
        Assert.Equal(5, next);
        Assert.Equal(walk, animation.playing);
        Assert.Equal(100, PlayerController.playerhealth);
    }

    [Theory]
    [InlineData(typeof(enemy2controller), 20, 1, 1)]
    [InlineData(typeof(enemy3), 25, 1, 2.5f)]
    [InlineData(typeof(enemy4), 25, 1.5f, 1.42f)]
    public void InRangeEnemiesFaceThePlayerAndBurstEveryTwoPointThreeSeconds(Type type, float range, float drain, float barScale)
    {
        Enemy(type);
        // One unit inside range along x, for example 19 for enemy2controller's 20.
        player.position = new Vector3(range - 1, 0, 0);
        Host.Frame();
        float health = (float)Get(type, "enemyhealth");
        // Width is the static health times the type's scale: an enemy3 at health h draws 2.5h
        // wide, checked to three decimals.
        Assert.Equal(health * barScale, Drawn(bar).rect.width, 3);

        Host.Run(1);
        Assert.Equal(type != typeof(enemy3), flames.isPlaying);
        Assert.Equal(type == typeof(enemy4) ? 1 : 0, audio.played.Count(c => c == burstSound));
        Host.Run(1.2f);
        // By about 2.2 s one burst has drained about 60 times the type's drain, for example 88.5
        // to 91.5 for enemy4's 1.5.
        Assert.InRange(100 - PlayerController.playerhealth, 59 * drain, 61 * drain);
        Assert.False(flames.isPlaying);
        // At about 4.5 s a second burst doubles the loss.
        Host.Run(2.3f);
        Assert.InRange(100 - PlayerController.playerhealth, 119 * drain, 121 * drain);
        // player.position divided by range − 1 is (1, 0, 0), so the enemy must face +x within 0.1
        // and the player must face back along −x.
        Assert.True((enemy.transform.forward - player.position * (1 / (range - 1))).magnitude < 0.1f);
        Assert.True((player.forward - new Vector3(-1, 0, 0)).magnitude < 0.1f);
        Assert.Equal("Enemy", PlayerController.enemyname);

        gui.gameover = true;
        Host.Frame();
        Assert.Null(Drawn(bar));
    }

    [Theory]
    [InlineData(typeof(enemy2controller), 20)]
    [InlineData(typeof(enemy3), 25)]
    [InlineData(typeof(enemy4), 25)]
    public void LeavingRangeStopsTheAttack(Type type, float range)
    {
        Enemy(type);
        player.position = new Vector3(0, 0, range - 1);
        // The player spends 0.3 s in range, then moves 20 units beyond the range on the far side,
        // along −z.
        Host.Run(0.3f);
        player.position = new Vector3(0, 0, -range - 20);
        Host.Run(3);
        Assert.Equal(100, PlayerController.playerhealth);
        Assert.False((bool)Get(type, "isAttacked"));
        Assert.Equal(type == typeof(enemy3) ? "Walk" : "walk", animation.playing);
    }

    [Theory]
    [InlineData(typeof(enemy2controller), "die", 0)]
    [InlineData(typeof(enemy3), "Death", 1)]
    [InlineData(typeof(enemy4), "die", 1)]
    public void AtZeroHealthAnEnemyDiesOnceAndCompletesTheMission(Type type, string die, int deathSounds)
    {
        Enemy(type);
        player.position = new Vector3(0, 0, 5);
        Host.Frame();
        Set(enemy, "enemyhealth", 0f);
        Host.Run(3);
        // Everything from the first die clip on must be that one clip: the death played once and
        // nothing started after it.
        Assert.Equal(new[] { die }, animation.played.SkipWhile(a => a != die));
        Assert.Equal(deathSounds, audio.played.Count(c => c == deathSound));
        Assert.True(fire.playerdeath);
        Assert.True(gui.missioncomplete);
        Assert.False(sphere.activeSelf);
        Assert.Equal(100, PlayerController.playerhealth);
    }

    health Bars(string name)
    {
        health bars = Make<health>(name);
        bars.mytransform = bars.transform;
        bars.healthbar = new Texture();
        bars.healthbar1 = new Texture();
        bars.gameObject.AddComponent<Animation>();
        return bars;
    }

    [Fact]
    public void WhileAttackedThePlayerAndTheEnemyLoseHealthOnTheirBars()
    {
        health[] bars = { Bars("Player"), Bars("Enemy"), Bars("Tree") };
        Host.Run(1);
        Assert.All(bars, b => Assert.Equal(200, Drawn(b.healthbar).rect.width));
        movement.isAttacked = true;
        Host.Run(1);
        // One second of attack takes both bars from 200 to 188, checked to two decimals.
        Assert.All(bars, b => Assert.Equal(188, Drawn(b.healthbar).rect.width, 2));
        Assert.All(bars, b => Assert.Equal(188, Drawn(b.healthbar1).rect.width, 2));
    }

    [Fact]
    public void BelowZeroHealthTheAttackedOnePlaysDieOnce()
    {
        health bars = Bars("Player");
        movement.isAttacked = true;
        // At the 12 per second seen above, 16.6 s leaves 200 − 199.2 = 0.8, still above zero; the
        // next 0.2 s takes it to about −1.6.
        Host.Run(16.6f);
        Assert.Empty(bars.animation.played);
        Host.Run(0.2f);
        Assert.Equal(new[] { "die" }, bars.animation.played);
        Assert.True(Drawn(bars.healthbar).rect.width < 0);
    }

    gui Overlay()
    {
        gui overlay = Make<gui>("GUI");
        overlay.movejoystick = new GameObject("Joystick");
        overlay.minimap = new GameObject("Minimap");
        overlay.btn_GUITexture = overlay.gameObject.AddComponent<GUITexture>();
        overlay.gamepaused = new Texture();
        overlay.levelcpomplete = new Texture();
        overlay.gameObject.AddComponent<AudioSource>();
        overlay.pausebtn = new GUIStyle();
        // The ad counters are static, so they are zeroed before the overlay's first frame counts
        // again.
        HZInterstitialAd.shown = GoogleMobileAdsDemoScript.shown = GoogleMobileAdsDemoScript.requested = 0;
        Host.Frame();
        return overlay;
    }

    [Fact]
    public void PauseStopsTimeThenResumeRetryAndMenuLeaveIt()
    {
        gui overlay = Overlay();
        Assert.Equal(1, GoogleMobileAdsDemoScript.requested);
        // Positions are written from the default 1024 × 768 screen: its right edge, or its centre
        // at 512, 384.
        Press(1024 - 100, 80, 90, 90);
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Drawn(overlay.gamepaused));
        Assert.False(overlay.movejoystick.activeSelf || overlay.minimap.activeSelf);
        Assert.Equal(1, HZInterstitialAd.shown);

        Press(512 + 8, 384 + 80, 151, 151);
        Assert.Equal(1, Time.timeScale);
        Host.Frame();
        Assert.Null(Drawn(overlay.gamepaused));
        Assert.True(overlay.movejoystick.activeSelf && overlay.minimap.activeSelf);

        Press(1024 - 100, 80, 90, 90);
        // Retry from the paused screen sets timeScale back to 1 before the scene loads.
        Press(512 - 80, 384 - 60, 151, 151);
        Assert.Equal(1, Time.timeScale);
        Press(512 - 160, 384 + 80, 152, 151);
        Assert.Equal(new object[] { "1level", "Main_Menu" }, Host.loads);
    }

    [Fact]
    public void GameOverOffersRetryMenuAndAnInterstitial()
    {
        gui overlay = Overlay();
        gui.gameover = true;
        Host.Run(0.1f);
        Assert.Equal("Game  Over", Drawn("Game  Over").text);
        Assert.Null(Drawn(overlay.pausebtn));
        Assert.True(GoogleMobileAdsDemoScript.shown > 0);
        Press(512 + 8, 384, 151, 151);
        Press(512 - 160, 384, 152, 151);
        Assert.Equal(new object[] { "1level", "Main_Menu" }, Host.loads);
    }

    /// <summary>
    /// Each row gives the scene, Levels, completedLevels and the expected count. In 1level the
    /// count rises to Levels + 1 when that is higher (2 → 3, 4 → 5) and stays at 4 when it is
    /// already past that; another scene keeps it.
    /// </summary>
    [Theory]
    [InlineData("1level", 2, 2, 3)]
    [InlineData("1level", 4, 1, 5)]
    [InlineData("1level", 2, 4, 4)]
    [InlineData("other", 2, 2, 2)]
    public void AnEnemysDeathCompletesTheLevelAndRaisesSavedProgressOnce(string scene, int level, int completed, int expected)
    {
        // Application only records loads, so the open scene's name and index are set by hand.
        Application.loadedLevelName = scene;
        Application.loadedLevel = 3;
        PlayerPrefs.SetInt("Levels", level);
        PlayerPrefs.SetInt("completedLevels", completed);
        gui overlay = Overlay();
        Enemy(typeof(enemy2controller));
        Host.Frame();
        Assert.Null(Drawn(overlay.levelcpomplete));
        enemy2controller.enemyhealth = 0;
        Host.Frame();
        Assert.NotNull(Drawn(overlay.levelcpomplete));
        Assert.False(overlay.btn_GUITexture.enabled);
        Assert.Equal(expected, PlayerPrefs.GetInt("completedLevels"));
        // The count is cleared and one more frame runs, to show the raise happens only once.
        PlayerPrefs.SetInt("completedLevels", 0);
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("completedLevels"));

        Press(512 + 8, 384, 152, 151);
        Assert.Equal(level + 1, PlayerPrefs.GetInt("Levels"));
        Press(512 - 160, 384, 152, 151);
        // Next loads index 3, the loadedLevel set above; the other button opens levelselection1.
        Assert.Equal(new object[] { 3, "levelselection1" }, Host.loads);
    }
}
