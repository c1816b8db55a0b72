/*
 * Runs each level-select case once for Levels1 and once for Levels2, with the scene names or pref
 * key prefixes given as data. Open builds the object tagged "Sound", then the screen with
 * LevelSelection and the chosen screen component, and runs one frame so it is drawn. PressLevel
 * turns a level number into its button rect. Assertions read PlayerPrefs, the clips played on the
 * Sound object's AudioSource, whether that object still exists, and Host.loads.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : Scene
{
    /// <summary>
    /// Row level minus 1 holds the x and y of that level's 132 by 107 button in the 1024x768
    /// layout; eight rows for eight levels.
    /// </summary>
    static readonly float[,] slots = { { 55, 235 }, { 110, 450 }, { 295, 580 }, { 420, 410 }, { 390, 186 }, { 580, 310 }, { 675, 160 }, { 896, 170 } };
    readonly GUISkin box = new GUISkin(), locked = new GUISkin();
    readonly Texture night = new Texture();
    readonly AudioClip click = new AudioClip();
    AudioSource sound;

    // The scene of a level-select screen: the screen with its skins and night texture, and the
    // object tagged "Sound".
    void Open(string screen)
    {
        GameObject soundObject = new GameObject("Sound");
        soundObject.tag = "Sound";
        soundObject.AddComponent<Sound>().fxsound = click;
        sound = soundObject.AddComponent<AudioSource>();
        GameObject go = new GameObject(screen);
        go.AddComponent<LevelSelection>();
        // Any screen name other than "Levels1" gets Levels2.
        if (screen == "Levels1")
        {
            Levels1 levels = go.AddComponent<Levels1>();
            levels.skinn = box;
            levels.locked = locked;
            levels.nighttexture = night;
        }
        else
        {
            Levels2 levels = go.AddComponent<Levels2>();
            levels.skinn = box;
            levels.locked = locked;
            levels.nighttexture = night;
        }
        Host.Frame();
    }

    static void PressLevel(int level)
    {
        Press(slots[level - 1, 0], slots[level - 1, 1], 132, 107);
    }

    [Theory]
    [InlineData("Levels1", "Game_part2")]
    [InlineData("Levels2", "Game_part3")]
    public void LevelOneOpensByDayWithTheClickSound(string screen, string scene)
    {
        PlayerPrefs.SetInt("FX", 1);
        Open(screen);
        Assert.Equal(box, Host.drawn.Find(d => d.kind == "Box").skin);
        Assert.Null(Drawn(night));

        // Level 1 needs no unlock pref: one click sound, the Sound object gone, Level_No 1 and the
        // day scene loaded.
        PressLevel(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Level_No"));
        Assert.Equal(new[] { click }, sound.played);
        Assert.Null(GameObject.FindGameObjectWithTag("Sound"));
        Assert.Equal(new object[] { scene }, Host.loads);
    }

    [Theory]
    [InlineData("Levels1", "Game_part2_N")]
    [InlineData("Levels2", "Game_part3_N")]
    public void ByNightTheNightTextureIsDrawnAndTheNightSceneOpens(string screen, string scene)
    {
        // Set before Open so the first drawn frame is already the night one.
        LevelSelection.day = false;
        Open(screen);
        Assert.NotNull(Drawn(night));
        Assert.DoesNotContain(Host.drawn, d => d.kind == "Box");

        PressLevel(1);
        Assert.Equal(new object[] { scene }, Host.loads);
    }

    [Theory]
    [InlineData("Levels1", "LevelB_")]
    [InlineData("Levels2", "LevelP_")]
    public void LockedLevelsDoNothingAndUnlockedOnesOpenWithTheirNumber(string screen, string key)
    {
        PlayerPrefs.SetInt("FX", 1);
        Open(screen);
        // With no unlock prefs each press of levels 2 to 8 changes nothing, and seven items are
        // drawn with the locked skin, one per level.
        for (int level = 2; level <= 8; level++)
        {
            PressLevel(level);
            Assert.Empty(Host.loads);
            Assert.Equal(0, PlayerPrefs.GetInt("Level_No"));
            Assert.Empty(sound.played);
            Assert.NotNull(GameObject.FindGameObjectWithTag("Sound"));
        }
        Assert.Equal(7, Host.drawn.FindAll(d => d.skin == locked).Count);

        for (int level = 2; level <= 8; level++)
        {
            // A key such as LevelB_3 set to 1 unlocks level 3; each press adds one load, so level
            // 2 leaves one load and level 8 seven.
            PlayerPrefs.SetInt(key + level, 1);
            PressLevel(level);
            Assert.Equal(level, PlayerPrefs.GetInt("Level_No"));
            Assert.Equal(level - 1, Host.loads.Count);
        }
        Assert.DoesNotContain(Host.drawn, d => d.skin == locked);
    }

    [Theory]
    [InlineData("Levels1")]
    [InlineData("Levels2")]
    public void BackOpensSelectionAndKeepsTheLevelAndTheSoundObject(string screen)
    {
        Open(screen);
        Press(10, 620, 150, 95);
        Assert.Equal(new object[] { "Selection" }, Host.loads);
        Assert.Equal(0, PlayerPrefs.GetInt("Level_No"));
        Assert.NotNull(GameObject.FindGameObjectWithTag("Sound"));
        Assert.Empty(sound.played);
    }

    [Theory]
    [InlineData("Levels1")]
    [InlineData("Levels2")]
    public void OnADoubleSizedScreenAClickAtTwiceTheButtonsPlaceOpensIt(string screen)
    {
        Screen.width = 2048;
        Screen.height = 1536;
        Open(screen);
        // Host.Click is used directly because Press would scale: 55+66 and 235+53 are the centre
        // of level 1 in the 1024 layout, which misses on a 2048x1536 screen, while the doubled
        // point hits.
        Host.Click(55 + 66, 235 + 53);
        Host.Frame();
        Assert.Empty(Host.loads);

        Host.Click(2 * (55 + 66), 2 * (235 + 53));
        Host.Frame();
        Assert.Single(Host.loads);
        Assert.Equal(new Rect(0, 0, 2048, 1536), Host.drawn.Find(d => d.kind == "Box").rect);
    }
}
