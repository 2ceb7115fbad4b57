/*
 * Drives level 1 through Commands input lines and checks the car's speed, pose, engine sound,
 * cameras, pause menu, exit overlay and saved progress. Touches count from the bottom-left and
 * clicks from the top-left. Each input line costs one frame and "wait n" costs n. The speed and
 * distance ranges match about 0.02 s of game time per frame fed through CarControl's ivme,
 * frenivme and maxhiz.
 */
using PreviewLabs;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class DrivingTests
{
    [Fact]
    public void GasBrakeTiltAndCameraDriveTheCar()
    {
        Play.Start("1");
        Play.Run("touch began 1166 100", "wait 50");
        // About 51 frames of gas at ivme 10 from rest give roughly 10 units/s and, by half of
        // a·t², roughly 5 units travelled straight ahead.
        Assert.InRange(Play.Velocity("car").z, 9f, 11f);
        Assert.InRange(Play.Pose("car").position.z, 4f, 6f);
        Assert.Equal(0f, Play.Pose("car").position.x);
        Assert.True(Engine.Find("motorsesi").active);
        Play.Run("touch moved 600 400 1", "wait 10");
        // A second finger moving does not release the gas: ten more frames add about 2.
        Assert.InRange(Play.Velocity("car").z, 11f, 13f);
        Play.Run("touch ended 1166 100");
        Assert.False(Engine.Find("motorsesi").active);
        Play.Run("tilt 0.5", "wait 25");
        Assert.InRange(Play.Pose("car").eulerAngles.y, 5f, 90f);
        Assert.Equal(90f, Play.Pose("direksiyon").localEulerAngles.z);
        Play.Run("tilt 0", "touch began 962 100", "wait 100");
        // Braking at frenivme 20 takes roughly 12 units/s to zero well within 100 frames, and
        // CarControl clamps the speed at 0 instead of reversing.
        Assert.Equal(0f, Play.Velocity("car").magnitude);
        Play.Run("touch began 1097 650");
        Assert.False(Engine.Find("ickamera").active);
        Assert.True(Engine.Find("diskamera").active);
        Play.Run("touch began 1097 650");
        Assert.True(Engine.Find("ickamera").active);
        Assert.False(Engine.Find("diskamera").active);
    }

    [Fact]
    public void SpeedStopsAtTopAndZeroAndSteeringIsBoundedFromRest()
    {
        Play.Start("1");
        Play.Run("tilt 0.5", "touch began 962 100", "wait 10");
        // CarControl turns only while the speed is above 0, so tilt and brake from rest leave both
        // speed and yaw at zero.
        Assert.Equal(0f, Play.Velocity("car").magnitude);
        Assert.Equal(0f, Play.Pose("car").eulerAngles.y);
        Play.Run("touch ended 962 100", "touch began 1166 100", "wait 200");
        // 200 frames at 10 units/s² would reach 40, but maxhiz caps the speed at 30.
        Assert.Equal(30f, Play.Velocity("car").magnitude, 3);
    }

    [Fact]
    public void PauseShowsOneInterstitialResumeClosesAndMenuLeaves()
    {
        Play.Start("1");
        string output = Play.Run("touch began 1166 100", "touch began 1211 650");
        Vector3 paused = Play.Pose("car").position;
        output += Play.Run("wait 30");
        // The car stays put through 30 paused frames, and the output of pausing and waiting holds
        // exactly one ad line.
        Assert.Equal(paused, Play.Pose("car").position);
        Assert.Single(Regex.Matches(output, "Interstitial ad shown"));
        Assert.Contains("RESTART", Play.Screen);
        Assert.Contains("RESUME", Play.Screen);
        Assert.Contains("MENU", Play.Screen);
        Play.Run("click 600 300", "wait 1");
        Assert.DoesNotContain("RESUME", Play.Screen);
        Assert.Contains("pauseicon", Play.Screen);
        Assert.NotEqual(paused, Play.Pose("car").position);
        // A second pause shows no ad.
        Assert.DoesNotContain("Interstitial", Play.Run("touch began 1211 650"));
        Assert.Contains("Loaded scene Menu", Play.Run("click 600 450"));
    }

    [Fact]
    public void BackKeyShowsTheExitOverlay()
    {
        Play.Start("1");
        Play.Run("key Escape", "wait 1");
        Assert.Contains("Button (426, 266, 426, 72) EXIT", Play.Screen);
    }

    [Fact]
    public void FinishSavesNextProgressOnceAndNextLoadsTheLevel()
    {
        PlayerPrefs.SetInt("kacacik", 1);
        Play.Start("1");
        Play.Run("collide finish");
        Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
        Assert.Contains("Loaded scene 2", Play.Run("click 600 150"));
        PlayerPrefs.SetInt("kacacik", 5);
        Play.Start("1");
        Play.Run("collide finish", "wait 1");
        // With saved progress 5, finishing level 1 leaves it at 5 and does not lower it.
        Assert.Equal(5, PlayerPrefs.GetInt("kacacik"));
    }
}
