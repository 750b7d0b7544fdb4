/*
 * Drives each level component through the host's part. A test builds objects with Host.Add and
 * steps frames so the components' Awake and Start run. It then hands over a trigger, a contact or
 * a collision by SendMessage, and checks positions, velocities, Application.request or printed
 * lines. Printed lines are caught by pointing Console at a StringWriter, which is never set back.
 * Host's constructor resets the engine's static state before each test.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Host
{
    /// <summary>
    /// Counts scene objects by name. In this stub a clone made by Instantiate keeps its source's
    /// name, so a template plus one spawned copy counts 2.
    /// </summary>
    static int Count(string name) => Engine.scene.Count(o => o.name == name);

    [Fact]
    public void LevelTriggerLoadsItsLevelForAnyCollider()
    {
        var trigger = Add<LevelTrigger>();
        trigger.level = 3;
        // The Step lets the trigger's Awake and Start run before the message arrives; SendMessage
        // itself does not wait for them.
        Engine.Step();
        // A bare Collider with no tag and no Rigidbody is enough to load the level.
        trigger.gameObject.SendMessage("OnTriggerEnter", Add<Collider>());
        Assert.Equal("LoadLevel(3)", Application.request);
    }

    [Theory]
    [InlineData("Player", "(7.0, 8.0, 9.0)")]
    [InlineData("Untagged", "(1.0, 0.0, 0.0)")]
    public void WarpMovesOnlyThePlayer(string tag, string position)
    {
        var warp = Add<PlayerWarp>();
        warp.WarpPoint = Add<Collider>(7, 8, 9).transform;
        var other = Add<Collider>(1, 0, 0, tag);
        Engine.Step();
        // Only the row tagged Player ends at the warp point's (7, 8, 9); an untagged collider
        // keeps its (1, 0, 0).
        warp.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.Equal(position, other.transform.position.ToString());
    }

    [Fact]
    public void MoverHandsItsVelocityToALeavingBody()
    {
        var platform = Add<Mover>();
        Steps(2);
        // Moving the platform 0.2 along x across one frame of 0.02 s gives the 10 per second that
        // a leaving rider is expected to take as its velocity and print.
        platform.transform.position = new Vector3(0.2f, 0, 0);
        Engine.Step();
        var rider = Add<Rigidbody>().gameObject.AddComponent<Collider>();
        var log = new StringWriter();
        System.Console.SetOut(log);
        platform.gameObject.SendMessage("OnCollisionExit", Touch(rider, Vector3.up));
        Assert.Equal("(10.0, 0.0, 0.0)", rider.attachedRigidbody.velocity.ToString());
        Assert.Contains("Applying inertia: (10.0, 0.0, 0.0)", log.ToString());
    }

    [Fact]
    public void CollidersWithoutRigidbodyAreLeftAlone()
    {
        var platform = Add<Mover>();
        var zone = Add<force>();
        var bare = Add<Collider>();
        Engine.Step();
        var log = new StringWriter();
        System.Console.SetOut(log);
        // Both messages get a collider whose attachedRigidbody is null; the empty log means
        // neither component printed anything.
        platform.gameObject.SendMessage("OnCollisionExit", Touch(bare, Vector3.up));
        zone.gameObject.SendMessage("OnTriggerStay", bare);
        Assert.Equal("", log.ToString());
        Assert.Null(bare.attachedRigidbody);
    }

    [Fact]
    public void BobbingPlatformSwingsAroundItsStartHeight()
    {
        var bob = Add<NewBehaviourScript>(1, 3, 1);
        // 626 frames of 0.02 s run 12.52 s; by then the platform, started at height 3, is expected
        // 2 below it at height 1, with x and z unchanged.
        Steps(626);
        Assert.Equal("(1.0, 1.0, 1.0)", bob.transform.position.ToString());
    }

    [Fact]
    public void OrbitingPlatformTracesAnEllipse()
    {
        var orbit = Add<objectcircle>(1, 2, 3);
        orbit.majorVector = new Vector3(4, 0, 0);
        orbit.minorVector = new Vector3(0, 0, 2);
        // After 76 frames the centre (1, 2, 3) is expected at (-2.2, 2.0, 1.8). That is 3.2 off on
        // x and 1.2 off on z, within the 4 and 2 that the two vectors give.
        Steps(76);
        Assert.Equal("(-2.2, 2.0, 1.8)", orbit.transform.position.ToString());
    }

    [Fact]
    public void ForceZoneSetsTheVelocity()
    {
        var zone = Add<force>();
        (zone.addx, zone.addy, zone.addz) = (1, 2, 3);
        var body = Add<Rigidbody>();
        body.velocity = new Vector3(9, 9, 9);
        // The zone replaces the velocity (9, 9, 9) with its three settings rather than adding to
        // them.
        zone.gameObject.SendMessage("OnTriggerStay", body.gameObject.AddComponent<Collider>());
        Assert.Equal("(1.0, 2.0, 3.0)", body.velocity.ToString());
    }

    [Fact]
    public void WhirlZonePushesTowardItsAxisAndLifts()
    {
        var zone = Add<testing>(1, 1, 1);
        var body = Add<Rigidbody>(1, 1, 6);
        Engine.Step();
        // The Step starts both components, but its gravity also changes the body's velocity, so
        // the velocity is zeroed again. The body sits 5 along z from the zone: the push comes back
        // toward the zone as -0.4 on z, with 5 upward.
        body.velocity = new Vector3(0, 0, 0);
        zone.gameObject.SendMessage("OnTriggerStay", body.gameObject.AddComponent<Collider>());
        Assert.Equal(0, body.velocity.x, 3);
        Assert.Equal(5, body.velocity.y, 3);
        Assert.Equal(-0.4, body.velocity.z, 3);
    }

    [Fact]
    public void BreakingBlockSpawnsOnceTurnsRedAndGoes()
    {
        var block = Add<instantiate>(2, 3, 4);
        block.cube = new GameObject("cube").transform;
        var look = block.gameObject.AddComponent<Renderer>();
        Engine.Step();
        // Two collisions spawn only one clone, so the template plus that clone make 2, and the
        // clone sits at the block's (2, 3, 4).
        block.gameObject.SendMessage("OnCollisionEnter");
        block.gameObject.SendMessage("OnCollisionEnter");
        Assert.Equal(2, Count("cube"));
        Assert.Equal("(2.0, 3.0, 4.0)", Engine.scene.Last().transform.position.ToString());
        Assert.Equal(Color.red, look.material.color);
        // The message came at Time.time 0.02. After 45 more frames (0.92 s) the block is still
        // alive; after 10 more (1.12 s) it is gone, and the clone stays.
        Steps(45);
        Assert.True(block);
        Steps(10);
        Assert.False(block);
        Assert.Equal(2, Count("cube"));
    }

    [Fact]
    public void DelayedSpawnerSpawnsAfterTenSecondsThenGoes()
    {
        var spawner = Add<test>(5, 0, 0);
        spawner.cube = new GameObject("cube").transform;
        // During frame n, Time.time reads (n - 1) × 0.02. The 500 frames therefore end with no
        // spawn, and the 501st, the first to run at 10 s, adds the one clone.
        Steps(500);
        Assert.Equal(1, Count("cube"));
        Engine.Step();
        Assert.Equal(2, Count("cube"));
        // The spawner outlives the frame that spawned and is gone after the next one.
        Assert.True(spawner);
        Engine.Step();
        Assert.False(spawner);
    }
}
