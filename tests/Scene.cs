using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for a test: a fresh engine and fresh flags of the parts of the game that are
/// not in these sources, then objects made as a scene would hold them.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Host.Reset();
        LevelSelection.day = true;
        BulletHit.hitbullet = Hit_Body.hitbody = Hit_Body.bodytext = Hit_Head.headtext = false;
        Hit_Body.name = null;
        guiscript.gameover = fire.playerdeath = movement.isAttacked = score.doublescore = false;
        PlayerController.playerDeath = false;
        PlayerController.playerhealth = PlayerHealth.playerhealth = 100;
        guiscript.killed = 0;
        gui.missioncomplete = gui.gameover = false;
        gui.resume = true;
    }

    protected static T Make<T>(string name = "GameObject", string tag = "Untagged") where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        return go.AddComponent<T>();
    }

    protected static Transform Point(float x, float z, string tag = "Untagged")
    {
        GameObject go = new GameObject("point");
        go.tag = tag;
        go.transform.position = new Vector3(x, 0, z);
        return go.transform;
    }

    // Clicks the middle of a rect given in the 1024x768 layout, then runs the frame that takes it.
    protected static void Press(float x, float y, float width, float height)
    {
        Host.Click((x + width / 2) * Screen.width / 1024f, (y + height / 2) * Screen.height / 768f);
        Host.Frame();
    }

    protected static Host.Drawn Drawn(object what)
    {
        return Host.drawn.FirstOrDefault(d => what.Equals(d.texture) || what.Equals(d.style) || what.Equals(d.skin) || what.Equals(d.text));
    }
}
