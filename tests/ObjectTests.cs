/*
 * Exercises the level objects one at a time: capsules, the crate, chasing drones, mines, the
 * drainer, the fuel drone, lasers, doors, the platform, explosions, projectiles, movers, the
 * flashlight and the level tip. Each test loads the first classic level through Play, acts on
 * named objects with trigger, collide, send and move commands, and reads their components,
 * positions and the screen. Count and At read the live scene, so an object destroyed during a test
 * stops counting and can no longer be located.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Pickups, mines and drones, the fuel drone and the level objects, then the rules they rest on.</summary>
public class ObjectTests
{
    /// <summary>
    /// Ship reads the current ship's controller, so it fails once the ship has been destroyed.
    /// </summary>
    static PlayerControllerClassic Ship => Play.Ship.GetComponent<PlayerControllerClassic>();
    /// <summary>
    /// Counts live objects of that exact name, so every "(Clone)" instance is included.
    /// </summary>
    static int Count(string name) => Engine.Live().Count(g => g.name == name);
    static Vector3 At(string name) => Play.Object(name).transform.position;

    [Fact]
    public void CapsulesGiveTheirBoostAndTwentyFivePointsThenGo()
    {
        using var play = new Play().Level();
        // Fuel is lowered so that the Fuel Capsule's 50 can be seen without hitting the cap: 30 +
        // 50 = 80.
        Ship.fuelAmount = 30;
        // Four capsules are worth 25 points each, 100 in all; hull integrity becomes 5 and the
        // burn rate 2.
        play.Do("trigger ship, Fuel Capsule", "trigger ship, SGN Capsule", "trigger ship, Hull Capsule", "trigger ship, Efficiency Capsule", "step");
        Assert.True(Play.Object("Fuel Capsule").audio.isPlaying);
        Assert.Equal(80, Ship.fuelAmount, 0);
        Assert.True(Ship.haveSgn);
        Assert.Equal(50, Ship.sgnAmount);
        Assert.Equal(5, Ship.hitMagnitude);
        Assert.Equal(2, Ship.fuelBurnSpeed);
        // The capsules are gone a tenth of a second after pickup.
        play.Do("wait 0.1");
        Assert.Contains("\"score - 100\"", play.Screen);
        Assert.Null(Play.Object("Fuel Capsule"));
        Assert.Null(Play.Object("Efficiency Capsule"));
    }

    [Fact]
    public void FuelAndSgnStopAtOneHundred()
    {
        using var play = new Play().Level();
        // 90 + 50 and 80 + 50 both stop at 100.
        Ship.fuelAmount = 90;
        Ship.sgnAmount = 80;
        play.Do("trigger ship, Fuel Capsule", "trigger ship, SGN Capsule", "step");
        Assert.Equal(100, Ship.fuelAmount);
        Assert.Equal(100, Ship.sgnAmount);
    }

    [Fact]
    public void HullAndEfficiencyBoostsEndAfterThirtySeconds()
    {
        using var play = new Play().Level();
        // Both boosts hold at 29.9 s and end by 30.1 s, restoring a hull integrity of 2.6 and a
        // burn rate of 5.
        play.Do("axis Vertical 0", "trigger ship, Hull Capsule", "trigger ship, Efficiency Capsule", "wait 29.9");
        Assert.Equal(5, Ship.hitMagnitude);
        Assert.Equal(2, Ship.fuelBurnSpeed);
        play.Do("wait 0.2");
        Assert.Equal(2.6f, Ship.hitMagnitude);
        Assert.Equal(5, Ship.fuelBurnSpeed);
        Assert.False(Ship.hullIntegrityBoost);
        Assert.DoesNotContain("Boost", play.Screen);
    }

    [Fact]
    public void FPicksACrateUpLettingGoDropsItAndADropOnLevelKeepsItThere()
    {
        using var play = new Play().Level();
        // The crate can be held only after the ship has entered its trigger; holding F parents it
        // to the ship and makes it kinematic so it moves with the ship.
        play.Do("trigger ship, Crate", "step", "hold f", "step");
        Assert.Same(Play.Ship.transform, Play.Object("Crate").transform.parent);
        Assert.True(Play.Object("Crate").rigidbody.isKinematic);
        play.Do("move ship, 0 20 0");
        Assert.Equal(10, At("Crate").y, 1);
        // Letting go of F unparents the crate and gives it back to physics.
        play.Do("release f", "step");
        Assert.Null(Play.Object("Crate").transform.parent);
        Assert.False(Play.Object("Crate").rigidbody.isKinematic);
        // A drop onto the ground clears canPickUp, so a later press of F leaves the crate where it
        // lies.
        play.Do("press f", "collide Crate, Ground", "step");
        Assert.False(Play.Get<Pickups>("Crate").canPickUp);
        play.Do("wait 0.1", "press f", "step");
        Assert.Null(Play.Object("Crate").transform.parent);
    }

    [Fact]
    public void ChasersCloseInWhileTheShipIsInRangeAndStopWhenItLeaves()
    {
        using var play = new Play().Level();
        // Each chaser closes in by its own speed per second, 5 or 4, while the ship is in range.
        foreach ((string drone, float speed) in new[] { ("Boomer", 5f), ("Freezer", 5f), ("Ruster", 5f), ("Slower", 5f), ("Mini", 5f), ("Drainer", 5f), ("Shooter", 4f), ("Spawner", 4f) })
        {
            float before = Vector3.Distance(At(drone), Play.Ship.transform.position);
            play.Do("trigger ship, " + drone, "wait 1");
            Assert.True(Ship.detected, drone);
            Assert.Contains("\"Detected!\"", play.Screen);
            Assert.Equal(before - speed, Vector3.Distance(At(drone), Play.Ship.transform.position), 0);
            // Once the ship leaves, the drone turns kinematic and stays where it stopped.
            play.Do("untrigger ship, " + drone, "step");
            Assert.False(Ship.detected, drone);
            Assert.True(Play.Object(drone).rigidbody.isKinematic, drone);
            Vector3 stopped = At(drone);
            play.Do("wait 0.5");
            Assert.Equal(stopped, At(drone));
        }
    }

    [Theory]
    [InlineData("Shooter")]
    [InlineData("Spawner")]
    public void ShooterAndSpawnerHoldTheirDistanceOnceCloseEnough(string drone)
    {
        using var play = new Play().Level();
        // The inner trigger marks the drone as close enough, and it holds its place until the ship
        // leaves that trigger.
        play.Do("trigger ship, " + drone, "trigger ship, " + drone + " Trigger", "step");
        Vector3 held = At(drone);
        play.Do("wait 1");
        Assert.Equal(held, At(drone));
        play.Do("untrigger ship, " + drone + " Trigger", "wait 1");
        Assert.NotEqual(held, At(drone));
    }

    [Fact]
    public void TheExploderBlinksThenDestroysItselfAndTheShipStillInside()
    {
        using var play = new Play().Level();
        // The Boomer blinks from about the first second on; four steps are enough to see its light
        // both on and off.
        play.Do("trigger ship, Boomer Trigger", "wait 1.1");
        Light light = Play.Get<Light>("Boomer Light");
        bool[] blinks = Enumerable.Range(0, 4).Select(_ => { play.Do("step"); return light.enabled; }).ToArray();
        Assert.Contains(true, blinks);
        Assert.Contains(false, blinks);
        // The explosion comes at about two seconds, taking the Boomer and the ship still inside,
        // two explosions and 50 points.
        play.Do("wait 0.7");
        Assert.NotNull(Play.Ship);
        play.Do("wait 0.2");
        Assert.Null(Play.Ship);
        Assert.Null(Play.Object("Boomer"));
        Assert.Equal(2, Count("Explosion(Clone)"));
        Assert.Contains("\"score - 50\"", play.Screen);
    }

    [Fact]
    public void AShipThatLeftBeforeTheCountdownEndsIsSpared()
    {
        using var play = new Play().Level();
        // Leaving both triggers before the two seconds are up spares the ship, though the Boomer
        // still destroys itself; each mine scores 50.
        play.Do("trigger ship, Boomer Trigger", "trigger ship, Freezer Trigger", "wait 1", "untrigger ship, Boomer Trigger", "untrigger ship, Freezer Trigger", "wait 1.1");
        Assert.NotNull(Play.Ship);
        Assert.True(Ship.shipCanMove);
        Assert.Null(Play.Object("Boomer"));
        Assert.Contains("\"score - 100\"", play.Screen);
    }

    [Fact]
    public void FreezerRusterAndSlowerMinesHitTheShipStillInsideThenDrop()
    {
        using var play = new Play().Level();
        // After two seconds all three mines go off: the Freezer stops the ship and its gravity,
        // the Ruster drops hull integrity to 1, and the Slower doubles the mass.
        play.Do("trigger ship, Freezer Trigger", "trigger ship, Ruster Trigger", "trigger ship, Slower Trigger", "wait 2.02");
        Assert.False(Ship.shipCanMove);
        Assert.False(Play.Ship.rigidbody.useGravity);
        Assert.Equal(1, Ship.hitMagnitude);
        Assert.Equal(2, Play.Ship.rigidbody.mass);
        Assert.Contains("\"score - 150\"", play.Screen);
        // A spent mine falls under gravity and its trigger collider is switched off.
        Rigidbody spent = Play.Object("Freezer").rigidbody;
        Assert.True(spent.useGravity && !spent.isKinematic);
        Assert.False(Play.Object("Freezer Trigger").collider.enabled);
        // The freeze lasts about three seconds, and the doubled mass goes back to 1 about ten
        // seconds after the blast.
        play.Do("wait 1");
        Assert.False(Play.Ship.rigidbody.useGravity);
        play.Do("wait 1.1");
        Assert.True(Ship.shipCanMove);
        Assert.True(Play.Ship.rigidbody.useGravity);
        play.Do("wait 8");
        Assert.Equal(1, Play.Ship.rigidbody.mass);
    }

    [Fact]
    public void ReenteringAMineDuringItsCountdownStartsNoSecondOne()
    {
        using var play = new Play().Level();
        foreach (string mine in new[] { "Freezer", "Ruster", "Slower" })
            play.Do("trigger ship, " + mine + " Trigger", "wait 1", "untrigger ship, " + mine + " Trigger", "step", "trigger ship, " + mine + " Trigger");
        play.Do("wait 3");
        Assert.Contains("\"score - 150\"", play.Screen);
        Assert.Equal(3, Count("Explosion(Clone)"));
    }

    [Fact]
    public void ASpentMineNoLongerReacts()
    {
        using var play = new Play().Level();
        // Once the Slower has gone off and its effect has worn off, entering again changes
        // nothing.
        play.Do("trigger ship, Slower Trigger", "wait 2.1", "untrigger ship, Slower Trigger", "wait 10.1");
        Assert.Equal(1, Play.Ship.rigidbody.mass);
        play.Do("trigger ship, Slower Trigger", "wait 2.1");
        Assert.Equal(1, Play.Ship.rigidbody.mass);
        Assert.Contains("\"score - 50\"", play.Screen);
    }

    [Fact]
    public void TheDrainerEmptiesTheTankWhileTheShipIsInside()
    {
        using var play = new Play().Level();
        // With thrust off the drainer takes 10 per second, 100 to 90, and stops once the ship has
        // left.
        play.Do("axis Vertical 0", "trigger ship, Drainer Trigger", "step");
        Assert.True(Play.Object("Drainer Trigger").audio.isPlaying);
        play.Do("wait 1");
        Assert.Equal(90, Ship.fuelAmount, 0);
        Assert.True(Play.Get<ParticleEmitter>("Drain Spray").emit);
        play.Do("untrigger ship, Drainer Trigger", "wait 1");
        Assert.Equal(90, Ship.fuelAmount, 0);
        Assert.False(Ship.draining);
        Assert.False(Play.Get<ParticleEmitter>("Drain Spray").emit);
    }

    [Fact]
    public void MovingWhileDrainedCostsTenPlusTheBurnRateOnTopOfTheBurn()
    {
        using var play = new Play().Level();
        // While thrusting, the 5 of the burn plus a drain of 10 + 5 make 20 per second.
        play.Do("trigger ship, Drainer Trigger", "step");
        float before = Ship.fuelAmount;
        play.Do("wait 1");
        Assert.Equal(before - 20, Ship.fuelAmount, 0);
    }

    [Fact]
    public void TheMiniDroneExplodesTwoSecondsAfterTheShipEnters()
    {
        using var play = new Play().Level();
        // The Mini explodes two seconds after the ship enters; the ship survives and is no longer
        // detected.
        play.Do("trigger ship, Mini", "trigger ship, Mini Trigger", "wait 1.9");
        Assert.NotNull(Play.Object("Mini"));
        play.Do("wait 0.2");
        Assert.Null(Play.Object("Mini"));
        Assert.Equal(1, Count("Explosion(Clone)"));
        Assert.False(Ship.detected);
        Assert.NotNull(Play.Ship);
    }

    [Fact]
    public void TheShooterLightsUpAndTheSpawnerDropsAMineOnEachEntry()
    {
        using var play = new Play().Level();
        // Entering the Shooter's inner trigger sets closeEnough and starts its light ticking.
        play.Do("trigger ship, Shooter Trigger", "step");
        Assert.True(Play.Get<BoomerShooter>("Shooter").closeEnough);
        Assert.True(Play.Get<BoomerLight>("Shooter Light").ticking);
        // The Spawner drops one mine at one of its three spawn points for each entry.
        play.Do("trigger ship, Spawner Trigger", "step");
        Assert.Equal(1, Count("Mine(Clone)"));
        string[] spawns = { "Spawn 1", "Spawn 2", "Spawn 3" };
        Assert.Contains(spawns, s => At(s).Equals(At("Mine(Clone)")));
        play.Do("untrigger ship, Spawner Trigger", "step", "trigger ship, Spawner Trigger", "wait 1");
        Assert.Equal(2, Count("Mine(Clone)"));
    }

    [Fact]
    public void TheFuelDroneFollowsThenRefuelsTheShipFromItsOwnTank()
    {
        using var play = new Play().Level();
        // Two seconds of thrust leave the tank at 90, so there is room to refuel.
        play.Do("wait 2", "axis Vertical 0", "step");
        float distance = Vector3.Distance(At("Fuel Drone"), Play.Ship.transform.position);
        play.Do("trigger ship, Fuel Drone", "wait 0.5");
        Assert.True(Vector3.Distance(At("Fuel Drone"), Play.Ship.transform.position) < distance - 1);
        // Inside the Fuel Distancer the drone holds its place and gives 5 per second; its own tank
        // reads 199 after that second.
        play.Do("trigger ship, Fuel Distancer", "trigger ship, Fuel Zone", "step");
        Vector3 held = At("Fuel Drone");
        float fuel = Ship.fuelAmount;
        play.Do("wait 1");
        Assert.Equal(held, At("Fuel Drone"));
        Assert.Equal(fuel + 5, Ship.fuelAmount, 0);
        Assert.Contains("\"Being Fueled\"", play.Screen);
        Assert.Equal(199, Play.Get<HelperFueler>("Fuel Drone").fuelAmount, 0);
        // The tank reaches 100 and fueling stops there.
        play.Do("wait 2");
        Assert.Equal(100, Ship.fuelAmount);
        Assert.False(Ship.fueling);
    }

    [Fact]
    public void ADryFuelDroneGoesDarkAndFalls()
    {
        using var play = new Play().Level();
        // A drone with 1 left runs dry during refueling, turns its light off and falls.
        Play.Get<HelperFueler>("Fuel Drone").fuelAmount = 1;
        play.Do("wait 1", "trigger ship, Fuel Drone", "trigger ship, Fuel Zone", "wait 1");
        HelperFueler drone = Play.Get<HelperFueler>("Fuel Drone");
        Assert.False(drone.haveFuel);
        Assert.False(Ship.fueling);
        Assert.False(Play.Get<HelperLight>("Fuel Light").Light);
        float height = At("Fuel Drone").y;
        play.Do("wait 0.5");
        Assert.True(At("Fuel Drone").y < height);
    }

    [Fact]
    public void TheLaserTriggerTurnsTheLasersOffOnce()
    {
        using var play = new Play().Level();
        // Pressing Trigger before the ship reaches the switch leaves the four lasers.
        play.Do("press Trigger", "step");
        Assert.Equal(4, Count("Laser"));
        // The crate entering and leaving does not undo the switch while the ship is inside; it
        // turns green and sends out shockwaves.
        play.Do("trigger ship, Laser Trigger", "collide ship, Laser Trigger", "trigger Crate, Laser Trigger", "wait 0.1");
        play.Do("untrigger Crate, Laser Trigger", "step");
        Assert.Equal(Color.green, Play.Get<Light>("Trigger Light").color);
        Assert.True(Count("Shockwave(Clone)") >= 4);
        // Trigger then removes every laser, disables the switch and plays its sound once.
        play.Do("press Trigger", "step");
        Assert.Equal(0, Count("Laser"));
        Assert.False(Play.Object("Laser Trigger").collider.enabled);
        Assert.Contains("playing Lasers Off once on Laser Trigger", play.Screen);
    }

    [Fact]
    public void TheActivateTouchAlsoTurnsTheLasersOff()
    {
        using var play = new Play(true).Level();
        // The Activate touch does what the Trigger button does.
        play.Do("trigger ship, Laser Trigger", "step", "touch Activate stationary", "wait 0.1");
        Assert.Equal(0, Count("Laser"));
    }

    [Fact]
    public void TheDoorIsPushedThenExplodesFiveSecondsLater()
    {
        using var play = new Play().Level();
        // Activate sends out sparks, pushes the door and plays its sound; the door explodes after
        // five seconds.
        play.Do("send Door, Activate", "step");
        Assert.Equal(1, Count("Door Sparks(Clone)"));
        Assert.True(Play.Object("Door").rigidbody.velocity.magnitude > 0);
        Assert.True(Play.Object("Door").audio.isPlaying);
        play.Do("wait 4.9");
        Assert.NotNull(Play.Object("Door"));
        play.Do("wait 0.2");
        Assert.Null(Play.Object("Door"));
        Assert.Equal(1, Count("Explosion(Clone)"));
    }

    [Fact]
    public void TheReinforcedDoorShowsItsTipOnceAndIsLightOnlyWhilePushed()
    {
        using var play = new Play().Level();
        // The first contact pauses the game to show a tip; Return resumes and records that it was
        // shown, so the later contact does not pause again.
        play.Do("collide ship, Reinforced Door", "step");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("[To open a reinforced door", play.Screen);
        play.Do("press return", "step");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("ShownTipInClassicRE"));
        // Holding Trigger cuts the door's mass from 100000 to 100 and fires its push thruster.
        play.Do("hold Trigger", "step");
        Assert.Equal(100, Play.Object("Reinforced Door").rigidbody.mass);
        Assert.True(Play.Get<ParticleEmitter>("Main Push Thruster").emit);
        play.Do("release Trigger", "step");
        Assert.Equal(100000, Play.Object("Reinforced Door").rigidbody.mass);
        Assert.False(Play.Get<ParticleEmitter>("Main Push Thruster").emit);
        play.Do("uncollide ship, Reinforced Door", "step", "collide ship, Reinforced Door", "step");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheTouchControlsPushTheReinforcedDoorWhileItRestsOnTheGround()
    {
        using var play = new Play(true).Level();
        play.Do("collide ship, Reinforced Door", "step", "press return", "step", "collide Reinforced Door, Ground");
        // With Activate held, JoyDown or JoyUp keep the door light; lifting Activate makes it
        // heavy again.
        play.Do("touch JoyDown stationary", "touch Activate stationary", "step 2");
        Assert.Equal(100, Play.Object("Reinforced Door").rigidbody.mass);
        play.Do("untouch JoyDown", "touch JoyUp stationary", "step 2");
        Assert.Equal(100, Play.Object("Reinforced Door").rigidbody.mass);
        play.Do("untouch Activate", "step 2");
        Assert.Equal(100000, Play.Object("Reinforced Door").rigidbody.mass);
    }

    [Fact]
    public void ThePlatformCarriesTheLanderWhileTouching()
    {
        using var play = new Play().Level();
        // After a step of contact the ship rides on the platform, 1 unit per second along x, and
        // is unparented once it leaves.
        play.Do("collide ship, Platform", "step", "step");
        Assert.Same(Play.Object("Platform").transform, Play.Ship.transform.parent);
        float x = Play.Ship.transform.position.x;
        play.Do("wait 1");
        Assert.Equal(x + 1, Play.Ship.transform.position.x, 1);
        play.Do("uncollide ship, Platform", "step");
        Assert.Null(Play.Ship.transform.parent);
    }

    [Fact]
    public void AnExplosionPushesTheBodiesWithinItsRadiusOnly()
    {
        using var play = new Play().Level();
        // The laser hit explodes the ship: the nearer crate is pushed along positive x, while the
        // door placed further off does not move.
        play.Do("move Crate, 2 10 0", "press f", "wait 0.1", "move Door, 7 10 0", "collide ship, Laser", "step", "step");
        Assert.True(Play.Object("Crate").rigidbody.velocity.x > 0);
        Assert.Equal(0, Play.Object("Door").rigidbody.velocity.x);
    }

    [Fact]
    public void ShellsFlyAtTheirSpeedAndEndAtRangeOrOnAHit()
    {
        using var play = new Play().Level();
        Vector3 shell = At("Cannon Shell");
        // The shell moves 1 unit per second along negative z and the missile moves past x = 100.9;
        // by 60 s both are gone.
        play.Do("axis Vertical 0", "wait 1");
        Assert.Equal(shell.z - 1, At("Cannon Shell").z, 1);
        Assert.True(At("Missile").x > 100.9f);
        play.Do("wait 59.1");
        Assert.Null(Play.Object("Cannon Shell"));
        Assert.Null(Play.Object("Missile"));
        Assert.Equal(1, Count("Explosion(Clone)"));
    }

    [Fact]
    public void ProjectilesExplodeOnAHitAndTheMissileOnLosingItsTarget()
    {
        using var play = new Play().Level();
        // Hitting anything explodes both projectiles.
        play.Do("collide Cannon Shell, Ground", "collide Missile, Gun Turret", "step");
        Assert.Null(Play.Object("Cannon Shell"));
        Assert.Null(Play.Object("Missile"));
        Assert.Equal(2, Count("Explosion(Clone)"));
        play.Do("press p", "step", "click Quit To Main Menu", "click Classic Lander", "click New Game");
        // With its turret destroyed, a missile in a freshly loaded level explodes within two
        // steps.
        Object.Destroy(Play.Object("Gun Turret"));
        play.Do("step", "step");
        Assert.Null(Play.Object("Missile"));
        Assert.Equal(1, Count("Explosion(Clone)"));
    }

    [Fact]
    public void MoversDriftSpinFaceTheirTargetAndTurnWithTheKeys()
    {
        using var play = new Play().Level();
        Vector3 asteroid = At("Asteroid");
        // The asteroid drifts while Fire4 is held; a dot product over 0.99 means the Follower and
        // the Eye face the ship within about 8 degrees.
        play.Do("hold Fire4", "wait 1");
        Assert.NotEqual(asteroid, At("Asteroid"));
        foreach (string name in new[] { "Follower", "Eye" })
        {
            Transform t = Play.Object(name).transform;
            Vector3 toShip = (Play.Ship.transform.position - t.position).normalized;
            Assert.True(Vector3.Dot(t.rotation * Vector3.forward, toShip) > 0.99f, name);
        }
        // The Rotator's up axis shows a 100-degree turn about z: x = -sin 100°.
        Vector3 up = Play.Object("Rotator").transform.rotation * Vector3.up;
        Assert.Equal(-(float)System.Math.Sin(100 * System.Math.PI / 180), up.x, 2);
    }

    [Fact]
    public void TheFlashlightTogglesOnEDrainsAndRecharges()
    {
        using var play = new Play().Level();
        // E toggles the light, which drains about 1% per second and recharges to 100 within five
        // seconds while off.
        play.Do("press e", "wait 1");
        Light light = Play.Get<Light>("Flashlight");
        Assert.True(light.enabled);
        Assert.Contains("\"99 %\"", play.Screen);
        play.Do("press e", "wait 5");
        Assert.False(light.enabled);
        Assert.Equal(100, Play.Get<FlashlightSystem>("Flashlight").battery, 0);
        // At half a percent the light goes out within a second and the readout shows 0 %.
        Play.Get<FlashlightSystem>("Flashlight").battery = 0.5f;
        play.Do("press e", "wait 1");
        Assert.False(light.enabled);
        Assert.Contains("\"0 %\"", play.Screen);
    }

    [Fact]
    public void TheImpactDetectorExplodesTheShipAtItsOwnThreshold()
    {
        using var play = new Play().Level();
        // The same 1.5 of sideways speed is a landing on the pad but a crash on the Impact
        // Detector.
        Play.Ship.rigidbody.velocity = new Vector3(1.5f, 0, 0);
        play.Do("collide ship, Landing Pad 1", "step");
        Assert.NotNull(Play.Ship);
        play.Do("uncollide ship, Landing Pad 1", "step");
        Play.Ship.rigidbody.velocity = new Vector3(1.5f, 0, 0);
        play.Do("collide ship, Impact Detector", "step");
        Assert.Null(Play.Ship);
    }

    [Fact]
    public void TheLevelTipHidesAfterThreeSeconds()
    {
        using var play = new Play().Level();
        // The tip shows for three seconds.
        play.Do("wait 2.9");
        Assert.Contains("\"Land softly on every pad\"", play.Screen);
        play.Do("wait 0.2");
        Assert.DoesNotContain("\"Land softly on every pad\"", play.Screen);
    }

    [Fact]
    public void EscapeOnTheSplashPausesAndQuitLoadsTheMenu()
    {
        using var play = new Play();
        // Escape pauses the splash, so it never moves on; Quit loads the menu and restores a
        // timeScale of 1.
        play.Do("press escape", "wait 3");
        Assert.Equal(0, Play.Scene);
        Assert.Contains("gui: [Quit To Main Menu]", play.Screen);
        play.Do("click Quit To Main Menu");
        Assert.Equal(1, Play.Scene);
        Assert.Equal(1, Time.timeScale);
    }
}
