/*
 * These tests start the menu scene with Play.Boot, send it the commands a player types, and check
 * the panels shown, the scene index, the music state, the stored keys and the printed lines. Every
 * test calls Boot first, which clears the stored keys and loads a fresh scene, so no test depends
 * on another. Type returns what was printed, so the tests can assert on the program's messages.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void PlayShowsTheTransitionThenLoadsTheGameAfterOneSecond()
    {
        Boot(0);
        // After 0.9 seconds the one-second load has not happened yet, so the transition panel
        // shows while scene 0 is still loaded.
        Type("click Play", "wait 0.9");
        Assert.True(Shown("lvltrnscanva"));
        Assert.Equal(0, Engine.SceneIndex);
        Type("wait 0.1");
        Assert.Equal(1, Engine.SceneIndex);
        Assert.True(Shown("OrderCanva"));
    }

    [Fact]
    public void TheSideMenuAndItsButtonSwap()
    {
        Boot(0);
        Assert.False(Shown("SideMenu"));
        Type("click Sidemenuon");
        Assert.True(Shown("SideMenu"));
        Assert.False(Shown("SideButton"));
        Type("click SideButtonon");
        Assert.False(Shown("SideMenu"));
        Assert.True(Shown("SideButton"));
    }

    [Fact]
    public void SoundChangeStopsThenPlaysTheMusic()
    {
        Boot(0);
        var menu = Find<Ingametransitions>();
        Assert.True(menu.Sound.isPlaying);
        // Each click toggles the music, so two clicks bring it back to playing and store 1 again.
        Type("click SoundChange");
        Assert.False(menu.Sound.isPlaying);
        Assert.Equal("InkMusic", menu.Sound_Button.image.sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Type("click SoundChange");
        Assert.True(menu.Sound.isPlaying);
        Assert.Equal("Music", menu.Sound_Button.image.sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
    }

    [Fact]
    public void TwitterAndFacebookOpenTheirAddresses()
    {
        Boot(0);
        Assert.Contains("would open https://twitter.com/examplestudio", Type("click Twitter"));
        Assert.Contains("would open https://facebook.com/examplestudio", Type("click Facebook"));
    }

    [Fact]
    public void AddSHowShowsAnAd()
    {
        Boot(0);
        Assert.Contains("an ad is shown", Type("click AddSHow"));
    }

    [Fact]
    public void ExitEndsTheProgramWhileOtherLinesAreOnlyAnswered()
    {
        Boot(0);
        // Main reads these lines in order. It only answers the unknown "dance", while "click Exit"
        // ends the run, so the Twitter line after it is never carried out.
        Console.SetIn(new StringReader("dance\nclick Exit\nclick Twitter\n"));
        var output = Capture(Program.Main);
        Assert.Contains("not understood: dance", output);
        Assert.DoesNotContain("twitter", output);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void LoaddAnimatesOutThenLoadsTheStoredScene()
    {
        Boot(0);
        var menu = Find<ChangeScene>();
        // At 2.9 seconds the scene has not reloaded yet, so the same ChangeScene object must still
        // exist.
        Assert.Contains("animateOut = True", Type("click Loadd", "wait 2.9"));
        Assert.Same(menu, Find<ChangeScene>());
        Type("wait 0.1");
        Assert.Equal(0, Engine.SceneIndex);
        Assert.NotSame(menu, Find<ChangeScene>());

        // Once a game was played, SceneIndex is 1.
        Boot(1);
        // Starting from scene 1, the test expects Loadd to return to scene 1 and not to the menu
        // scene 0.
        Type("click Home", "wait 1", "click Loadd", "wait 3");
        Assert.Equal(1, Engine.SceneIndex);
    }
}
