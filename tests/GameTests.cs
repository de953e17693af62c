/*
 * Drives the game through the example launcher with xUnit: it presses buttons by message, runs one
 * simulated second after each press, then checks the screen, panel positions, audio and printed
 * output. Console output goes to a new writer for each test instance. The scene, the prefs file
 * and the console are shared statics, so parallel test runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
    }

    /// <summary>
    /// Reads the height of a group's single panel; as Load sets them, 0 marks the shown panel and
    /// -20 a hidden one.
    /// </summary>
    static float Y(InterfaceManager ui, string group) => ui.GetGroup(group).tweens[0].target.localPosition.y;

    static float[] Panels(InterfaceManager ui) => new[] { Y(ui, "Menu"), Y(ui, "Game"), Y(ui, "Tutorial") };

    /// <summary>
    /// Clears saved prefs and writes the FistPlay flag before loading, so each launch starts from
    /// that one setting.
    /// </summary>
    static InterfaceManager Launch(bool played)
    {
        PlayerPrefs.DeleteAll();
        PlayerprefUtils.SetBool("FistPlay", played);
        return Program.Load();
    }

    /// <summary>
    /// Sends the button as a message to the interface object, then runs ten updates so that tweens
    /// of 0.5 seconds finish.
    /// </summary>
    static void Press(InterfaceManager ui, string button)
    {
        ui.gameObject.SendMessage(button);
        Program.Run(1);
    }

    [Fact]
    public void LaunchPlacesOtherScreensOffAndStartsServices()
    {
        var ui = Program.Load();
        Assert.Equal(new[] { 0f, -20f, -20f }, Panels(ui));
        Assert.Equal(ActiveScreen.Menu, ui.GetCurrentScreen());
        // The analytics start line is the only output Load may print.
        Assert.Equal("Analytics YOUR_ANALYTICS_PROJECT_ID\n", output.ToString());
        Assert.NotNull(GameObject.Find("[DOTween]"));
    }

    [Fact]
    public void FirstPlayShowsTutorialOverGameOnceAndHoldsPlay()
    {
        // With the flag false, the first SelectGame shows the tutorial over the game panel, with
        // the game held and the music started.
        var ui = Launch(false);
        Press(ui, "SelectGame");
        Assert.Equal(ActiveScreen.Tutorial, ui.GetCurrentScreen());
        Assert.False(Game.instance._IsRunning);
        Assert.True(Camera.main.audio.isPlaying);
        Assert.Equal(new[] { -20f, 0f, 0f }, Panels(ui));

        // This reload keeps the prefs file, so what the first run saved now sends SelectGame
        // straight to the game.
        ui = Program.Load();
        Press(ui, "SelectGame");
        Assert.Equal(ActiveScreen.Game, ui.GetCurrentScreen());
        Assert.True(Game.instance._IsRunning);
        Assert.Equal(new[] { -20f, 0f, -20f }, Panels(ui));
        Press(ui, "SelectMenu");
        Press(ui, "SelectGame");
        Assert.Equal(ActiveScreen.Menu, ui.GetCurrentScreen());
    }

    [Fact]
    public void RemoveTutorialSlidesItOffAndRunsGame()
    {
        var ui = Launch(false);
        Press(ui, "SelectGame");
        Press(ui, "RemoveTutorial");
        Assert.True(Game.instance._IsRunning);
        Assert.Equal(new[] { -20f, 0f, -20f }, Panels(ui));
    }

    [Fact]
    public void MenuAndResumeSlideScreens()
    {
        var ui = Launch(true);
        Press(ui, "SelectGame");
        Press(ui, "SelectMenu");
        Assert.Equal(new[] { 0f, -20f, -20f }, Panels(ui));
        Press(ui, "ResumeGame");
        Assert.Equal(new[] { -20f, 0f, -20f }, Panels(ui));
        Assert.Equal(ActiveScreen.Game, ui.GetCurrentScreen());
        // Lookup returns the same group instance, and an unknown name gives null.
        Assert.Same(ui.tweenGroups[1], ui.GetGroup("Game"));
        Assert.Null(ui.GetGroup("Shop"));
    }

    [Fact]
    public void MusicTogglesBothWays()
    {
        var ui = Launch(true);
        var music = Camera.main.audio;
        Press(ui, "SelectGame");
        Press(ui, "ToggleMusic");
        // Tuples compare volume and play state in one assertion.
        Assert.Equal((0f, false), (music.volume, music.isPlaying));
        Press(ui, "ToggleMusic");
        Assert.Equal((1f, true), (music.volume, music.isPlaying));
    }

    [Fact]
    public void SoundTogglesBothSources()
    {
        var ui = Program.Load();
        var game = GameObject.Find("_Game").audio;
        ui.ToggleSound();
        Assert.Equal((0f, 0f), (ui.audio.volume, game.volume));
        ui.ToggleSound();
        // Sound switches both the interface's and the game object's sources, off to 0 and back on
        // at 0.7 rather than 1.
        Assert.Equal((0.7f, 0.7f), (ui.audio.volume, game.volume));
    }

    [Fact]
    public void ButtonSoundPlaysAClickAtVolumeScale()
    {
        var ui = Program.Load();
        ui._AudioSettings._VolumeScale = 0.5f;
        ui.PlayButtonSound();
        // Matches only when the click line is the last output and names one of the two clips that
        // Load supplies.
        Assert.Matches("\nSound Click[12] at 0.5\n$", output.ToString());
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        var ui = Program.Load();
        ui.OpenFacebook();
        ui.OpenTwitter();
        ui.OpenPaidVersion();
        Assert.EndsWith("Open https://www.facebook.com/noxuslimited\nOpen https://twitter.com/ValmeriaLtd\nOpen https://play.google.com/store/apps/details?id=com.valmeria.mateandroid\n", output.ToString());
    }

    [Fact]
    public void AdResultReachesCallbackOrLog()
    {
        var ui = Program.Load();
        // Starts at Failed so that the assertion shows the callback really ran.
        var result = ShowResult.Failed;
        ui.DisplayAd(r => result = r);
        Assert.Equal(ShowResult.Finished, result);
        ui.DisplayAd();
        // Both calls print Ad shown, and only the call without a callback logs its result,
        // Finished.
        Assert.EndsWith("Ad shown\nAd shown\nFinished\n", output.ToString());
    }

    [Fact]
    public void TweenGroupMovesAndReportsCompletion()
    {
        var ui = Program.Load();
        var group = ui.GetGroup("Game");
        // With a duration of 1.5, one second of linear steps gives elapsed 1.0 and k = 2/3, so y =
        // -20 × 2/3 ≈ -13.3; the second run passes 1.5 and lands on -20.
        group.tweens[0].speed = 1.5f;
        group.SetStartingPosition(TweenGroup.StartingPosition.OnScreen);
        Assert.True(group._OnScreen);
        Assert.Equal(0f, Y(ui, "Game"));
        group.PlayAllTo();
        Program.Run(1);
        // The group counts as off screen as soon as it starts moving to the end, before it
        // arrives.
        Assert.False(group._OnScreen);
        Assert.False(group.AnimationCompleted());
        Assert.Equal(-13.3f, Y(ui, "Game"), 1);
        Program.Run(1);
        Assert.True(group.AnimationCompleted());
        Assert.Equal(-20f, Y(ui, "Game"));
        group.PlayAllFrom();
        // Two seconds cover the 1.5 second move back to the start.
        Program.Run(2);
        Assert.True(group._OnScreen);
        Assert.Equal(0f, Y(ui, "Game"));
        group.DebugDraw();
        // DebugDraw prints start and end through the Vector3 format.
        Assert.EndsWith("Line (0, 0, 0) (0, -20, 0)\n", output.ToString());
    }

    [Fact]
    public void ObstacleSpinsAtSpeed()
    {
        Program.Load();
        Program.Run(1);
        // Ten updates of 0.1 seconds give 40 degrees; Abs accepts either turning direction, and 3
        // is the decimal precision.
        Assert.Equal(40f, Math.Abs(Object.FindObjectOfType<RotatingObstacle>().transform.eulerAngles.y), 3);
    }

    [Fact]
    public void ToggleSwapsSprite()
    {
        Program.Load();
        var toggle = Object.FindObjectOfType<Toggle>();
        var image = Object.FindObjectOfType<Image>();
        // Setting isOn fires the change event, which swaps the image on the toggle's child between
        // the Off sprite and the On sprite that Load assigned.
        toggle.isOn = false;
        Assert.Equal("Off", image.sprite.name);
        toggle.isOn = true;
        Assert.Equal("On", image.sprite.name);
    }

    [Fact]
    public void WeightedRandomSkipsZeroWeights()
    {
        // Zero weights are never picked, so each pick here is certain, and an empty dictionary
        // gives null.
        Assert.Equal("b", RandomUtils.WeightedRandom(new[] { "a", "b", "c" }, new[] { 0f, 1f, 0f }));
        Assert.Equal("y", RandomUtils.WeightedRandom(new Dictionary<string, float> { { "x", 0f }, { "y", 2f } }));
        Assert.Null(RandomUtils.WeightedRandom(new Dictionary<string, float>()));
    }
}
