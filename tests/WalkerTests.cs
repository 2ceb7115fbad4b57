/*
 * Loads the walker scene, drives jump, axis and wait commands through Play, and checks the
 * player's position after each step.
 */
using UnityEngine;
using Xunit;

public class WalkerTests
{
    [Fact]
    public void WalkerFallsWalksAlongItsFacingAndJumpsOnlyFromTheGround()
    {
        Play.Start("walker");
        // Jump is pressed before the player has landed, so a height below 1 shows the press had no
        // effect.
        Play.Run("button Jump", "wait 1");
        Assert.InRange(Play.Pose("player").position.y, 0f, 0.99f);
        Play.Run("wait 30");
        Assert.Equal(0f, Play.Pose("player").position.y);
        // A 90 degree turn about y points the facing along +x, so forward input should change x
        // but not z.
        Play.Pose("player").eulerAngles = new Vector3(0, 90, 0);
        Play.Run("axis Vertical 1", "wait 49");
        Assert.InRange(Play.Pose("player").position.x, 5.9f, 6.1f);
        Assert.InRange(Play.Pose("player").position.z, -0.01f, 0.01f);
        Play.Run("axis Vertical 0", "button Jump", "wait 5");
        Assert.True(Play.Pose("player").position.y > 0.5f);
    }
}
