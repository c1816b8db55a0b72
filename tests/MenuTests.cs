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
        Time.timeScale = 0;
        Host.Frame();
        Assert.Equal(1, Time.timeScale);

        Press(1024 / 2 + 270, 768 - 250, 233, 233);
        Host.Run(0.9f);
        Assert.Empty(Host.loads);
        Host.Run(0.2f);
        Assert.Equal(new object[] { "levelselection1" }, Host.loads);
        Assert.Equal(menu.sound1, audio.played.Single());
    }
}
