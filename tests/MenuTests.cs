/*
 * Walks the Menu scene by clicks, taps and the back key. It reads the drawn GUI lines of each
 * screen, and the console output for store links and level loads.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void AdCloseTapAndBackKeyLeadThroughTheScreens()
    {
        Play.Start("Menu");
        Play.Run("wait 1");
        Assert.Contains("Button (1120, 560, 160, 160) carpi", Play.Screen);
        // The point 1200,640 falls inside the carpi rect (1120 to 1280 across, 560 to 720 down),
        // so the click closes the ad.
        Play.Run("click 1200 640", "wait 1");
        Assert.Contains("Label (640, 504, 640, 144) Tap to Play", Play.Screen);
        Play.Run("touch began 10 10", "wait 1");
        Assert.Contains("CAMPAIGN", Play.Screen);
        Play.Run("key Escape", "wait 1");
        Assert.Contains("Button (25, 612, 480, 72) EXIT", Play.Screen);
        Assert.DoesNotContain("CAMPAIGN", Play.Screen);
        Play.Run("key Escape", "wait 1");
        Assert.Contains("CAMPAIGN", Play.Screen);
        Assert.Contains("OpenURL market://details?id=com.example.drivegame", Play.Run("click 900 640"));
    }

    [Fact]
    public void TapOnTheAdOpensItsStoreAndKeepsTheSplash()
    {
        Play.Start("Menu");
        Assert.Contains("OpenURL market://details?id=com.example.cargogame", Play.Run("click 500 300", "wait 1"));
        Assert.Contains("carpi", Play.Screen);
    }

    [Fact]
    public void HeldBackKeySwitchesScreensOnce()
    {
        Play.MainMenu();
        // Escape on two successive frames switches to the exit overlay only once.
        Play.Run("key Escape", "key Escape");
        Assert.Contains("EXIT", Play.Screen);
    }

    [Fact]
    public void SavedProgressOpensLevelsAndPickingOneLoadsIt()
    {
        PlayerPrefs.SetInt("kacacik", 2);
        PlayerPrefs.Flush();
        Play.MainMenu();
        Play.Run("click 900 430", "wait 1");
        Assert.Contains("Button (67, 90, 134, 90) 1", Play.Screen);
        Assert.Contains("Button (268, 90, 134, 90) 2", Play.Screen);
        // With progress 2, levels 1 and 2 are buttons and level 3 shows kilit.
        Assert.Contains("Button (469, 90, 134, 90) kilit", Play.Screen);
        // The point 500,120 hits the kilit button (469 to 603 across), so nothing loads. The later
        // click at 300,120 hits level 2 (268 to 402).
        Play.Run("click 500 120", "wait 1");
        Assert.Equal("Menu", Application.loadedLevelName);
        string output = Play.Run("click 300 120");
        Assert.Contains("Label (640, 504, 640, 144) Loading...", Play.Screen);
        Assert.Contains("Loaded scene 2", output);
    }

    [Fact]
    public void FreeDriveLoadsLevelSix()
    {
        Play.MainMenu();
        Assert.Contains("Loaded scene 6", Play.Run("click 900 320"));
    }
}
