/*
 * Checks the menu and screen components through what they draw in OnGUI and what they ask of
 * Application, PlayerPrefs and Screen. A test sets the stored progress, adds the component and
 * steps a frame to record its controls in GUI.drawn. It then clicks a point on the 800 × 600
 * screen that Engine.Reset sets. Buttons joins the button texts of the last frame in drawing
 * order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
    static string Buttons() => string.Join("|", GUI.drawn.Where(c => c.kind == "Button").Select(c => c.text));

    [Fact]
    public void NewGameLoadsTheFirstLevel()
    {
        Add<LoaderMenu>();
        Engine.Step();
        Assert.Equal(("Box", "Loader Menu"), (GUI.drawn[0].kind, GUI.drawn[0].text));
        Click(400, 300);
        Assert.Equal("LoadLevel(\"level1\")", Application.request);
    }

    [Theory]
    [InlineData(1, "new game", 400, 300, "LoadLevel(\"level1\")")]
    [InlineData(2, "new game|continue", 400, 320, "LoadLevel(2)")]
    [InlineData(7, "level 1|level 2|level 3|level 4|level 5|level 6", 400, 305, "LoadLevel(4)")]
    [InlineData(7, "level 1|level 2|level 3|level 4|level 5|level 6", 300, 300, null)]
    public void EachProgressBandShowsItsButtons(int progress, string buttons, float x, float y, string request)
    {
        PlayerPrefs.SetInt("progress", progress);
        Add<LoaderMenu>();
        Engine.Step();
        Assert.Equal(buttons, Buttons());
        // At progress 7 six level buttons show. The point (400, 305) falls on the one that loads
        // level 4, while (300, 300) misses every button and leaves request null.
        Click(x, y);
        Assert.Equal(request, Application.request);
    }

    [Theory]
    [InlineData(1, 3, 3)]
    [InlineData(5, 3, 5)]
    public void SaveProgressOnlyRaises(int stored, int level, int saved)
    {
        PlayerPrefs.SetInt("progress", stored);
        Add<saveprogress>().level = level;
        Engine.Step();
        // A stored 5 is kept when level 3 is saved, so the stored value is never lowered.
        Assert.Equal(saved, PlayerPrefs.GetInt("progress"));
    }

    [Fact]
    public void ResetProgressButtonDeletesProgress()
    {
        PlayerPrefs.SetInt("progress", 5);
        Add<resetprogress>();
        // Click steps a frame by itself, and in that one frame the new component is started before
        // OnGUI, so no earlier Step is needed.
        Click(30, 30);
        Assert.Equal(0, PlayerPrefs.GetInt("progress"));
    }

    [Theory]
    [InlineData(1, true, "normal")]
    [InlineData(2, false, "full")]
    public void FullScreenToggle(int toggles, bool fullScreen, string label)
    {
        Add<ScreenControls>();
        Engine.Step();
        for (int i = 0; i < toggles; i++)
            Click(760, 20);
        // A fullScreen set during a click's OnGUI takes effect only at that frame's end, so each
        // click reads the mode the last one left. This extra Step redraws the label: one toggle
        // leaves full screen labelled normal, two leave the window labelled full.
        Engine.Step();
        Assert.Equal(fullScreen, Screen.fullScreen);
        Assert.Equal(label, GUI.drawn[0].text);
    }

    [Theory]
    [InlineData(true, "quit", "OpenURL(\"quit.html\")")]
    [InlineData(false, "return", "LoadLevel(0)")]
    public void QuitOrReturn(bool quitGame, string label, string request)
    {
        Add<ScreenControls>().quitGame = quitGame;
        Engine.Step();
        Assert.Equal(label, GUI.drawn[1].text);
        Click(760, 50);
        Assert.Equal(request, Application.request);
    }

    [Fact]
    public void WinScreenCentresThePicture()
    {
        Add<WinScreen>().youwin = new Texture2D(200, 100);
        Engine.Step();
        // A 200 × 100 picture on the 800 × 600 screen sits at ((800 - 200) / 2, (600 - 100) / 2) =
        // (300, 250).
        Assert.Equal("(x:300, y:250, width:200, height:100)", GUI.drawn.Single().rect.ToString());
    }
}
