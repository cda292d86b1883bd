/*
 * Runs the game twice in the host on one fresh data folder. The first run goes through the intro,
 * taps Earth once and waits past the 30 s autosave. The second reloads that save and quits through
 * Escape.
 */
using System.IO;
using Xunit;

public class StartTests
{
    [Fact]
    public void IntroThenEarthTapSavedAndExit()
    {
        string dir = HostRun.NewDataDir();
        string first = HostRun.Run(dir, "show", "click Game/Views/Intro/BtnStart", "wait 10", "show",
            "click Game/Views/Earth/Planet", "wait 1", "show", "click Game/UI/UIMessagePanel(Clone)/Panel/BtnExit", "wait 31");
        Assert.Contains("view: INTRO", first);
        Assert.Contains("view: EARTH", first);
        Assert.Contains("bank: evolution 1 |", first);
        // The autosave at 30 s writes the second slot, so the file shows the first run saved.
        Assert.True(File.Exists(Path.Combine(dir, "savedGames2.gd")));

        string second = HostRun.Run(dir, "wait 1", "show", "key Escape", "wait 1", "show",
            "click Game/UI/UIMessagePanel(Clone)/Panel/BtnConfirm", "show");
        Assert.Contains("view: EARTH", second);
        Assert.Contains("bank: evolution 1 |", second);
        Assert.Contains("Exit Game", second);
        Assert.Contains("Application.Quit()", second);
        // No show command runs after Application.Quit(), so the quit ends the session.
        Assert.DoesNotContain("> show", second.Substring(second.IndexOf("Application.Quit()")));
    }
}
