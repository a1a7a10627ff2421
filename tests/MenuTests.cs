/*
 * Runs menu and level-navigation scenes and checks their printed ad, store, dialog and level-load
 * lines. Ad turns persist between Run calls through PlayerPrefs, so tests that count turns reset
 * the key first; a single press's effect is checked in a freshly built scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Scene;

public class MenuTests
{
    [Fact]
    public void MainMenuStartLoadsAdsByTurnsAndHidesExitDialog()
    {
        // Zero here makes the first build the AdMob turn, the second the Leadbolt turn and the
        // third AdMob again.
        PlayerPrefs.SetInt("LevelFlagsss", 0);
        var first = Run("MainMenue QuitScript")[0];
        var second = Run("MainMenue QuitScript")[0];
        Assert.Contains("ad: Chartboost game-over ad loaded", first);
        Assert.Contains("ad: AdMob interstitial", first);
        Assert.Contains("ExitDialog hidden", first);
        Assert.Contains("ad: Leadbolt interstitial", second);
        Assert.DoesNotContain("AdMob", second);
        Assert.Contains("AdMob", Run("MainMenue QuitScript")[0]);
    }

    [Fact]
    public void QuitDialogShowsAdsByTurnsAndAnswersYesOrNo()
    {
        // Resets the quit dialog's turn so the first Quit shows AdMob and the second Chartboost.
        PlayerPrefs.SetInt("Lgsss", 0);
        var steps = Run("MainMenue QuitScript", "press QuitScript.Quit", "press QuitScript.Quit", "press QuitScript.No");
        Assert.Contains("ad: AdMob interstitial", steps[1]);
        foreach (var name in new[] { "Select", "QuitGame", "MoreButton", "SoldierButton", "RateButton", "title" })
            Assert.Contains($"{name} hidden", steps[1]);
        Assert.Contains("ExitDialog shown", steps[1]);
        Assert.Contains("ad: Chartboost interstitial", steps[2]);
        // No reloads the main menu instead of quitting.
        Assert.Contains("load level MainMenue", steps[3]);

        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Run("MainMenue QuitScript", "press QuitScript.Yes");
        // Application.quitting is static, so the handler is removed before other tests run.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Theory]
    [InlineData("LevelManager")]
    [InlineData("LevelManager1")]
    public void NavigationButtonsLoadTheirLevels(string script)
    {
        // Keys are the pressed method, with any argument after a space; values are the levels they
        // must load, spelled exactly as printed.
        var levels = new Dictionary<string, string>
        {
            ["back"] = "levelSelection", ["SelectLevel"] = "levelSelection", ["back_MainMenue"] = "MainMenue",
            ["Hint_SixShooter"] = "HintSixShooter", ["Hint_Volcanic"] = "HintVolcanic",
            ["Hint_DoubleNali"] = "HintdoubleNali", ["Hint_SingelNali"] = "HintSingleNali",
            ["Back_to_SixShooter"] = "SixShooter", ["Back_to_Volcanic"] = "Volcanic",
            ["Back_to_DoubleNali"] = "DoubleNali", ["Back_to_SingelNali"] = "SingelNali", ["LoadLevel 3"] = "3",
        };
        foreach (var (method, level) in levels)
            Assert.Contains($"load level {level}", Run($"Field {script}", $"press {script}.{method}")[1]);
        var steps = Run($"Field {script}", $"press {script}.More", $"press {script}.Rateus");
        // Only LevelManager1 shows an AdMob interstitial on build; for LevelManager this asserts
        // it is absent.
        Assert.Equal(script == "LevelManager1", steps[0].Contains("ad: AdMob interstitial"));
        Assert.Contains("store: more apps page", steps[1]);
        Assert.Contains("store: rate this game page", steps[2]);
    }

    [Fact]
    public void GunSelectionStepsThroughTheGuns()
    {
        var steps = Run("levelSelection GunSelection", "press GunSelection.Next", "press GunSelection.Next",
            "press GunSelection.Next", "press GunSelection.Pre", "press GunSelection.Pre", "press GunSelection.Pre");
        // The first Next hides guns 0, 2 and 3 and buttons0, leaving gun 1.
        foreach (var line in new[] { "buttons0 hidden", "guns0 hidden", "guns2 hidden", "guns3 hidden" })
            Assert.Contains(line, steps[1]);
        Assert.DoesNotContain("guns1 hidden", steps[1]);
        Assert.DoesNotContain("pre hidden", steps[2]);
        // The third Next reaches gun 3 and hides pre.
        Assert.Contains("pre hidden", steps[3]);
        // The first Pre steps back to gun 2 and shows pre again.
        foreach (var line in new[] { "guns2 shown", "buttons3 hidden", "guns3 hidden", "pre shown" })
            Assert.Contains(line, steps[4]);
        Assert.DoesNotContain("next hidden", steps[5]);
        // The third Pre returns to gun 0 and hides next.
        Assert.Contains("next hidden", steps[6]);
        Assert.Contains("guns0 shown", steps[6]);
    }
}
