using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using Xunit;

public class OnlineTests
{
    [Fact]
    public void QuickGameSendsThePoseShowsTheOpponentAndLeavesTheRoom()
    {
        List<string> messages = new List<string>();
        List<string> left = new List<string>();
        System.Action<string, byte[]> received = (sender, data) => messages.Add(Encoding.UTF8.GetString(data));
        System.Action<string, List<GoogleParticipant>> disconnected = (room, players) => left.Add(room);
        GoogleGPGSAgent.OnMessageReceived += received;
        GoogleGPGSAgent.OnDisconnectedFromRoom += disconnected;
        try
        {
            Assert.Contains("Loaded scene m1", Play.QuickGame());
            Play.Run("wait 1");
            Assert.Contains("Box (0, 0, 1280, 720) LOADING.....", Play.Screen);
            Play.Run("wait 60");
            // The pose travels as a 24-character message.
            Assert.Equal(24, messages[0].Length);
            Assert.Equal("(0.00, 1.80, 0.00)", Play.Pose("rakip").position.ToString());
            Assert.Equal("(0.00, 0.00, 2.00)", Play.Pose("waiting").localScale.ToString());
            Assert.DoesNotContain("LOADING", Play.Screen);
            // Earlier disconnections are dropped so that the count covers only this exit.
            left.Clear();
            Play.Run("touch began 1211 650", "click 600 150", "wait 1");
            // Pausing and then choosing the button at 600,150 leaves the room exactly once.
            Assert.Single(left);
        }
        finally
        {
            GoogleGPGSAgent.OnMessageReceived -= received;
            GoogleGPGSAgent.OnDisconnectedFromRoom -= disconnected;
        }
    }

    [Fact]
    public void EachMatchSendsThePoseOnOneSchedule()
    {
        int messages = 0;
        System.Action<string, byte[]> received = (sender, data) => messages++;
        GoogleGPGSAgent.OnMessageReceived += received;
        try
        {
            Play.QuickGame();
            Play.Run("wait 100");
            int first = messages;
            Play.Run("touch began 1211 650", "click 600 150", "wait 2");
            Play.QuickGame();
            // The count is reset after the second match starts. An equal count over 100 frames
            // shows that the earlier match's sending does not stack onto the new one.
            messages = 0;
            Play.Run("wait 100");
            Assert.Equal(first, messages);
        }
        finally
        {
            GoogleGPGSAgent.OnMessageReceived -= received;
        }
    }

    [Fact]
    public void FriendInviteReachesTheRace()
    {
        Play.MainMenu();
        Assert.Contains("Loaded scene m1", Play.Run("click 900 540", "wait 1", "click 380 200"));
        Play.Run("wait 60");
        Assert.Equal("(0.00, 0.00, 2.00)", Play.Pose("waiting").localScale.ToString());
    }

    [Fact]
    public void PoseTravelsInFixedWidthFieldsCutNotRounded()
    {
        string message = null;
        System.Action<string, byte[]> received = (sender, data) => message = Encoding.UTF8.GetString(data);
        Play.QuickGame();
        Play.Pose("car").position = new Vector3(12.3456f, 0.5f, -3);
        Play.Pose("car").eulerAngles = new Vector3(0, 270.5f, 0);
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        GoogleGPGSAgent.OnMessageReceived += received;
        try
        {
            Play.Run("wait 60");
        }
        finally
        {
            GoogleGPGSAgent.OnMessageReceived -= received;
        }
        // The message holds three 5-character position fields and three 3-character angle fields,
        // all left-aligned: "12.34", "0.5  ", "-3   ", "0  ", "270", "0  ". The value 12.3456 is
        // cut to 12.34 rather than rounded to 12.35, 270.5 becomes 270, and the period survives
        // de-DE.
        Assert.Equal("12.340.5  -3   0  2700  ", message);
        // The opponent's height comes out 1.80, whatever height was sent (0.5 here).
        Assert.Equal("(12.34, 1.80, -3.00)", Play.Pose("rakip").position.ToString());
        Assert.Equal("(0.00, 270.00, 0.00)", Play.Pose("rakip").eulerAngles.ToString());
    }

    [Fact]
    public void RaceReadsNoInputBeforeTheFirstMessageThenResetsAndFinishes()
    {
        Play.QuickGame();
        Play.Run("touch began 1166 100", "wait 5");
        Assert.Equal(0f, Play.Velocity("car").magnitude);
        // After the first message arrives, about 43 frames of gas at ivme 10 give roughly 8.5
        // units/s.
        Play.Run("wait 60", "touch began 1166 100", "wait 30", "touch moved 600 400 1", "tilt 0.5", "wait 10");
        Assert.InRange(Play.Velocity("car").magnitude, 8f, 9f);
        Assert.NotEqual(0f, Play.Pose("car").position.z);
        Assert.NotEqual(0f, Play.Pose("car").eulerAngles.y);
        Play.Run("tilt 0", "touch began 983 650");
        // The touch at 983,650 puts the car back at its start pose and stops it.
        Assert.Equal("(0.00, 0.50, 0.00)", Play.Pose("car").position.ToString());
        Assert.Equal("(0.00, 0.00, 0.00)", Play.Pose("car").eulerAngles.ToString());
        Assert.Equal(0f, Play.Velocity("car").magnitude);
        Play.Run("collide finish");
        Assert.Contains("Button (426, 122, 426, 72) MENU", Play.Screen);
        // The point 600,150 lies inside the MENU rect (426 to 852 across, 122 to 194 down).
        string output = Play.Run("click 600 150");
        Assert.Contains("Interstitial ad shown", output);
        Assert.Contains("Loaded scene Menu", output);
    }
}
