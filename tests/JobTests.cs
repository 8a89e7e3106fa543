/*
 * Tests drive Game through command lines and check the printed scene line and the saved
 * PlayerPrefs values. xUnit builds a new instance for each test, so the constructor resets the
 * static saved values, time scale and quit flag every time. Selection loads MainMenu and clicks
 * through to the Selection scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The stand-in's state is static, as the engine's is, so the tests stay in one class.
public class JobTests
{
    public JobTests()
    {
        // Expected numbers follow from these values: 7 cash less the $3 fee leaves 4, and one
        // feather buys one bird.
        PlayerPrefs.SetInt("myFeathers", 1);
        PlayerPrefs.SetInt("myCash", 7);
        PlayerPrefs.SetInt("myUnlocks", 1);
        PlayerPrefs.SetInt("myLicenses", 0);
        Time.timeScale = 1;
        Application.quit = false;
    }

    static string Selection()
    {
        Game.Load("MainMenu");
        return Game.Run("OnMyClick");
    }

    static void AssertBirdRespawns()
    {
        var line = Game.Run("enter bird");
        // Just after entering, the bird sits at height 9, held, with a random x. After 0.5
        // seconds, or 25 frames, it is no longer held but has not moved, since the stub Rigidbody
        // does no physics.
        Assert.EndsWith(", 9.00, 0.00) held", line);
        var x = float.Parse(line.Split("bird at (")[1].Split(',')[0]);
        Assert.InRange(x, -6.6f, 6.8f);
        Assert.EndsWith(", 9.00, 0.00)", Game.Run("wait 0.5"));
    }

    [Fact]
    public void SelectionShowsSavedProgressAndFee()
    {
        PlayerPrefs.SetInt("myFeathers", 4);
        var line = Selection();
        // With 0 licenses the fee shows $3, and with 5 licenses it shows $5.
        Assert.StartsWith("Selection: shop, feathers 4, cash 7, fee $3, lock 1,", line);
        Assert.Contains("bird 0 clickable, bird 1 locked", line);
        PlayerPrefs.SetInt("myLicenses", 5);
        Assert.Contains("fee $5", Selection());
    }

    [Fact]
    public void BuyMeaBirdUnlocksTheNextBirdUntilFeathersRunOut()
    {
        Selection();
        var line = Game.Run("BuyMeaBird 1");
        Assert.Contains("feathers 0, cash 7, fee $3, lock 2,", line);
        Assert.Contains("bird 0 locked, bird 1 clickable, bird 2 locked", line);
        Assert.Equal(0, PlayerPrefs.GetInt("myFeathers", 1));
        // With no feathers left, a second purchase leaves the printed line unchanged.
        Assert.Equal(line, Game.Run("BuyMeaBird 1"));
    }

    [Fact]
    public void StartTheGamePaysTheFeeOrShowsNotEnoughCash()
    {
        Selection();
        Assert.StartsWith("empty 1: pause, pause button", Game.Run("StartTheGame"));
        Assert.Equal(4, PlayerPrefs.GetInt("myCash", 0));
        PlayerPrefs.SetInt("myCash", 2);
        Selection();
        // With 2 cash against a $3 fee, the hidden "not enough cash" object appears, and after 2
        // seconds, or 100 frames, it is gone again.
        Assert.Contains("cash 2, fee $3, not enough cash,", Game.Run("StartTheGame"));
        Assert.Contains("cash 2, fee $3, lock 1,", Game.Run("wait 2"));
    }

    [Fact]
    public void OnlyAFinishedAdPaysCash()
    {
        Selection();
        // A skipped ad leaves cash at 7, while a finished one raises it to 9.
        Advertisement.result = ShowResult.Skipped;
        Assert.Contains("cash 7,", Game.Run("ShowAd"));
        Advertisement.result = ShowResult.Finished;
        Assert.Contains("cash 9,", Game.Run("ShowAd"));
        Assert.Equal(9, PlayerPrefs.GetInt("myCash", 0));
    }

    [Fact]
    public void BirdEnteringTheTriggerRespawnsHeldThenFree()
    {
        Game.Load("MainMenu");
        AssertBirdRespawns();
    }

    [Fact]
    public void PauseStopsTheTurnerAndMainMenuRunsAgain()
    {
        // Any level name other than MainMenu or Selection builds the pause scene. The turner stays
        // at 0 through the pause and the one-second wait, and Resume's single frame turns it by
        // its speed of 2.
        Game.Load("empty 1");
        Assert.EndsWith("turner turned (0.00, 0.00, 0.00)", Game.Run("Pause"));
        Assert.StartsWith("empty 1: pause, pause menu,", Game.Run("wait 1"));
        Assert.EndsWith("turner turned (0.00, 2.00, 0.00)", Game.Run("Resume"));
        Game.Run("Pause");
        // After returning to MainMenu, the rebuilt bird must respawn just as on a first load.
        Assert.StartsWith("MainMenu", Game.Run("MainGoMenu"));
        AssertBirdRespawns();
    }

    [Fact]
    public void EscapeQuits()
    {
        Game.Load("MainMenu");
        // Escape in one frame sets quit, so Run returns "quit" instead of the scene line.
        Assert.Equal("quit", Game.Run("key Escape"));
    }
}
