/*
 * Drives walker2 and deathmat through axes, buttons and contacts handed over by the host. Each
 * test starts with a walker tagged Player at (0, 1, 0) whose first frame has already run, so its
 * setup is done and its Rigidbody has taken one frame of the walker's own gravity. Contacts come
 * from Host.Touch with a chosen normal, and OnCollisionStay is sent before the Step that reads it.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : Host
{
    readonly walker2 walker;

    public PlayerTests()
    {
        walker = Add<walker2>(0, 1, 0, "Player");
        Engine.Step();
    }

    Rigidbody Body => walker.GetComponent<Rigidbody>();

    [Fact]
    public void WalkerTurnsAxesIntoVelocityUnderItsOwnGravity()
    {
        Input.axes["Horizontal"] = 0.5f;
        Input.axes["Vertical"] = 1;
        Engine.Step();
        Assert.True(Body.freezeRotation);
        Assert.False(Body.useGravity);
        // y reads -0.4 from two frames of 0.2, the constructor's and this one. Engine gravity is
        // off, so these 0.2 per frame (10 per second squared) come from the walker itself; x and z
        // are the axes times 10.
        Assert.Equal("(5.0, -0.4, 10.0)", Body.velocity.ToString());
    }

    [Fact]
    public void VelocityChangeIsLimitedPerAxisAndLeavesVerticalSpeed()
    {
        walker.maxVelocityChange = 2;
        Input.axes["Horizontal"] = -1;
        Input.axes["Vertical"] = 1;
        Body.velocity = new Vector3(0, 3, 0);
        Engine.Step();
        // Asked for -10 and 10, x and z change by at most 2. y keeps its 3, less one frame of the
        // walker's 0.2.
        Assert.Equal("(-2.0, 2.8, 2.0)", Body.velocity.ToString());
    }

    [Theory]
    [InlineData(30, 4.27f)]
    [InlineData(50, -0.2f)]
    public void JumpNeedsGroundFlatterThanSlopeLimit(double degrees, float verticalSpeed)
    {
        var ground = Add<Collider>();
        Body.velocity = new Vector3(0, 0, 0);
        Input.buttons["Jump"] = true;
        // The normal is tilted by the given angle from up. At 30 degrees the jump lifts y to 4.27;
        // at 50 degrees there is no jump, and y is just one frame of gravity, -0.2.
        walker.gameObject.SendMessage("OnCollisionStay", Touch(ground, new Vector3((float)Math.Sin(degrees * Math.PI / 180), (float)Math.Cos(degrees * Math.PI / 180), 0)));
        Engine.Step();
        Assert.Equal(verticalSpeed, Body.velocity.y, 2);
    }

    [Fact]
    public void LadderClimbsWithoutGravityAndLeavingSlowsTheClimb()
    {
        var ladder = Add<Collider>(tag: "Ladder");
        Input.axes["Vertical"] = 1;
        walker.gameObject.SendMessage("OnCollisionStay", Touch(ladder, new Vector3(0, 0, -1)));
        Engine.Step();
        // On the ladder the vertical axis climbs at 10 on y; leaving the contact cuts y to 1 at
        // once, without a Step.
        Assert.Equal("(0.0, 10.0, 1.0)", Body.velocity.ToString());
        walker.gameObject.SendMessage("OnCollisionExit", Touch(ladder, new Vector3(0, 0, -1)));
        Assert.Equal("(0.0, 1.0, 1.0)", Body.velocity.ToString());
    }

    [Fact]
    public void WalkerRidesAMoverUntilTheContactEnds()
    {
        var platform = Add<Collider>(tag: "Mover");
        walker.gameObject.SendMessage("OnCollisionStay", Touch(platform, Vector3.up));
        platform.transform.position = new Vector3(5, 0, 0);
        // The walker follows the platform's move from 0 to 5 on x while the contact holds, and
        // stays at 5 once OnCollisionExit has ended it.
        Assert.Equal("(5.0, 1.0, 0.0)", walker.transform.position.ToString());
        walker.gameObject.SendMessage("OnCollisionExit", Touch(platform, Vector3.up));
        platform.transform.position = new Vector3(9, 0, 0);
        Assert.Equal("(5.0, 1.0, 0.0)", walker.transform.position.ToString());
    }

    [Theory]
    [InlineData(0f, "(0.0, 0.0, 0.0)")]
    [InlineData(-20f, "(1.0, 2.0, 3.0)")]
    [InlineData(float.NaN, "(1.0, 2.0, 3.0)")]
    public void DeathPlaneResetsBelowItsLimit(float height, string position)
    {
        var death = Add<deathmat>(0, height, 0);
        death.minLimit = -10;
        death.pstart = new Vector3(1, 2, 3);
        Engine.Step();
        // Height 0 is above the limit of -10 and stays. -20 is below it and goes back to pstart.
        // NaN also goes back, so a NaN height counts as below the limit.
        Assert.Equal(position, death.transform.position.ToString());
    }
}
