/*
 * Drives whole levels through Play's text commands (wait, step, collide, trigger, send, press,
 * touch, axis, click) and checks the ship's components, the saved PlayerPrefs and the printed
 * screen. Each test opens a Play in a using block so it is disposed when the test ends. Level()
 * loads a level, by mode name when one is given, Play(true) selects the touch build, and extra
 * (key, value) pairs preset preferences before the run. On the screen text buttons appear in
 * square brackets and boxes in angle brackets, as GUI.Button and GUI.Box write them.
 */
using UnityEngine;
using Xunit;

/// <summary>Flying, landing, crashing, pausing, anti-gravity, the HUD, the cargo run and the in-level parts
/// of the timed and impossible modes, then the rules they rest on.</summary>
public class FlightTests
{
    /// <summary>
    /// Both look the controller up on the current ship at every read, so they can only be used
    /// while Play.Ship is not null.
    /// </summary>
    static PlayerControllerClassic Classic => Play.Ship.GetComponent<PlayerControllerClassic>();
    static PlayerControllerCargo Cargo => Play.Ship.GetComponent<PlayerControllerCargo>();

    [Fact]
    public void ThrustersBurnFuelAndAnEmptyTankExplodesTheShipFiveSecondsLater()
    {
        using var play = new Play().Level();
        // With no axis command the main thruster fires from the start, which is why other tests
        // send "axis Vertical 0". Two seconds take the tank from 100 to 90, a burn of 5 per
        // second, and the 180 px meter shows 2 px per percent.
        play.Do("wait 2");
        Assert.True(Play.Get<ParticleEmitter>("Main Thruster").emit);
        Assert.True(Play.Ship.audio.isPlaying);
        Assert.True(Play.Ship.rigidbody.velocity.y > 0);
        Assert.Equal(90, Classic.fuelAmount, 0);
        string screen = play.Screen;
        Assert.Contains("\"90%\"", screen);
        Assert.Contains("meter Fuel: 180 px", screen);
        // A Horizontal axis of -1 fires the right-hand thruster.
        play.Do("axis Horizontal -1", "step");
        Assert.True(Play.Get<ParticleEmitter>("Right Thruster").emit);
        // Eighteen more seconds at 5 per second use up the last 90, so the tank runs dry at about
        // the twentieth second.
        play.Do("wait 18");
        Assert.False(Classic.haveFuel);
        // Alive 4.8 s after the tank ran dry and gone by 5.2 s, so the explosion comes at five
        // seconds.
        play.Do("wait 4.8");
        Assert.NotNull(Play.Ship);
        play.Do("wait 0.4");
        Assert.Null(Play.Ship);
    }

    [Fact]
    public void TouchControlsShowInTheTouchBuildAndThrustWhileAFingerRests()
    {
        // The keyboard build draws no touch controls at all.
        using (var keyboard = new Play().Level())
            Assert.DoesNotContain("touch control", keyboard.Screen);
        using var play = new Play(true).Level();
        // Vertical is zeroed so that only the finger on JoyUp can make the ship thrust.
        play.Do("axis Vertical 0");
        Assert.Contains("touch control JoyUp", play.Screen);
        MenuOptions options = GameObject.FindWithTag("MenuOptions").GetComponent<MenuOptions>();
        // Stationary fingers hold the upClicked and zoomInClicked flags; fuel under 96 after one
        // second shows the finger-held thrust burns like the keys.
        play.Do("touch JoyUp stationary", "touch ZoomIn stationary", "wait 1");
        Assert.True(options.upClicked);
        Assert.True(options.zoomInClicked);
        Assert.False(options.downClicked);
        Assert.True(Play.Get<ParticleEmitter>("Main Thruster").emit);
        Assert.True(Classic.fuelAmount < 96);
        // Once the finger is lifted, upClicked is false again after one step.
        play.Do("untouch JoyUp", "step");
        Assert.False(options.upClicked);
    }

    [Fact]
    public void LandingSoftlyOnEveryPadWinsAndSavesTheScore()
    {
        using var play = new Play().Level();
        // A soft touch scores 500 and switches the pad on: its material, a green light and its
        // sound.
        play.Do("collide ship, Landing Pad 1", "step");
        Assert.Contains("\"score - 500\"", play.Screen);
        Assert.Equal("Pad On", Play.Get<Renderer>("Landing Pad 1").material.name);
        Assert.Equal(Color.green, Play.Get<Light>("Landing Pad 1").color);
        Assert.True(Play.Object("Landing Pad 1").audio.isPlaying);
        // Contact is ended before the second pad is touched so each contact is a fresh one; with
        // both pads on the level is won, and playerLevel 3 is the scene index that Next Level
        // loads.
        play.Do("uncollide ship, Landing Pad 1", "collide ship, Landing Pad 2", "step");
        string win = play.Screen;
        Assert.Contains("[Next Level] [Quit To Main Menu]", win);
        Assert.Contains("\"total score - 1000\"", win);
        Assert.Equal(3, PlayerPrefs.GetInt("playerLevel"));
        Assert.Equal(1000, PlayerPrefs.GetInt("playerTotalScore"));
        play.Do("click Next Level");
        Assert.Equal(3, Play.Scene);
        // Winning the next level adds another 1000, and Quit To Main Menu loads scene 1.
        play.Do("collide ship, Landing Pad 1", "step", "collide ship, Landing Pad 2", "step", "click Quit To Main Menu");
        Assert.Equal(1, Play.Scene);
        Assert.Equal(2000, PlayerPrefs.GetInt("playerTotalScore"));
    }

    [Fact]
    public void ACrashRemovesTheShipAndTheLoseScreenRetriesTheLevel()
    {
        using var play = new Play().Level();
        // With thrust off, half a second of falling is enough speed for the pad contact to count
        // as a crash.
        play.Do("axis Vertical 0", "wait 0.5", "collide ship, Landing Pad 1", "step");
        Assert.Null(Play.Ship);
        Assert.NotNull(Play.Object("Explosion(Clone)"));
        // The lose screen appears between 1.9 and 2.1 s after the crash.
        play.Do("wait 1.9");
        Assert.DoesNotContain("[Retry]", play.Screen);
        play.Do("wait 0.2");
        Assert.Contains("[Retry] [Quit To Main Menu]", play.Screen);
        // Retry reloads scene 2 with a fresh ship, and a laser then destroys it on any contact.
        play.Do("click Retry");
        Assert.Equal(2, Play.Scene);
        Assert.NotNull(Play.Ship);
        play.Do("collide ship, Laser", "step");
        Assert.Null(Play.Ship);
    }

    [Fact]
    public void PauseStopsTheGameAndItsOptionsToggleFpsAndMusic()
    {
        using var play = new Play().Level();
        // P sets timeScale to 0, which makes Time.deltaTime 0, so a second of waits leaves the
        // ship where it was.
        play.Do("press p", "step");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("[Resume Game] [Options] [Quit To Main Menu]", play.Screen);
        float height = Play.Ship.transform.position.y;
        play.Do("wait 1");
        Assert.Equal(height, Play.Ship.transform.position.y);
        play.Do("press return", "step");
        Assert.Equal(1, Time.timeScale);
        // Escape pauses as well; "FPS: 50" is one frame per 0.02 s step.
        play.Do("press escape", "step", "click Options", "click Show FPS", "click Mute Music");
        Assert.Contains("\"FPS: 50\"", play.Screen);
        Assert.Equal(0, Play.Get<AudioSource>("DJ").volume);
        // The fps choice is saved as 1 and outlives the menu.
        play.Do("click Back", "click Resume Game");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("fps"));
    }

    [Fact]
    public void SgnTurnsGravityOffFromTheButtonOrTheTouchControlUntilItRunsOut()
    {
        using var play = new Play(true).Level();
        // Before any SGN is picked up, a Gravity touch leaves gravity on.
        play.Do("touch Gravity began", "step");
        Assert.True(Classic.gravity);
        play.Do("trigger ship, SGN Capsule", "step", "press SGN", "step");
        Assert.False(Classic.gravity);
        Assert.False(Play.Ship.rigidbody.useGravity);
        Assert.True(Play.Get<ParticleEmitter>("Gravity Shockwave").emit);
        // One second without gravity takes the charge from 50 to 40, 10 per second, and the 80 px
        // meter uses the same 2 px per point as the fuel meter.
        play.Do("wait 1");
        Assert.Equal(40, Classic.sgnAmount, 0);
        Assert.Contains("meter Neutralizer: 80 px", play.Screen);
        // Each Began touch toggles once, because Input.EndFrame turns Began into Stationary after
        // its frame; a second toggle needs the finger lifted and put down again.
        play.Do("touch Gravity began", "step");
        Assert.True(Classic.gravity);
        play.Do("untouch Gravity", "touch Gravity began", "step");
        Assert.False(Classic.gravity);
        // The remaining 40 or so run out within 4.2 s at 10 per second, and gravity comes back on
        // the ship's rigidbody as well.
        play.Do("untouch Gravity", "wait 4.2");
        Assert.False(Classic.haveSgn);
        Assert.True(Classic.gravity);
        Assert.True(Play.Ship.rigidbody.useGravity);
    }

    [Fact]
    public void TheHudShowsEachNotice()
    {
        using var play = new Play().Level("Cargo Lander");
        // All five notices show together; after one second both boost counters read 29 of their 30
        // seconds, and hull integrity reads the boosted 5.
        play.Do("trigger ship, Hull Capsule", "trigger ship, Efficiency Capsule", "trigger ship, Boomer",
            "trigger ship, Drainer Trigger", "trigger ship, Fuel Zone", "wait 1");
        string screen = play.Screen;
        Assert.Contains("\"Hull Integrity: 5\"", screen);
        Assert.Contains("\"Hull Integrity Boost: 29\"", screen);
        Assert.Contains("\"Fuel Efficiency Boost: 29\"", screen);
        Assert.Contains("\"Detected!\"", screen);
        Assert.Contains("\"Fuel Being Drained!\"", screen);
        Assert.Contains("\"Being Fueled\"", screen);
        // The Ruster mine goes off after its two-second countdown, cancels the hull boost and
        // shows its own warning instead.
        play.Do("trigger ship, Ruster Trigger", "wait 2.1");
        screen = play.Screen;
        Assert.False(Cargo.hullIntegrityBoost);
        Assert.Contains("\"Hull Integrity Weakened!\"", screen);
        Assert.DoesNotContain("Hull Integrity Boost:", screen);
    }

    [Theory]
    [InlineData("Classic Lander")]
    [InlineData("Cargo Lander")]
    public void TheShipsDrainAndRefuelMessagesLastUntilUndone(string mode)
    {
        using var play = new Play().Level(mode);
        // With thrust off, BoomerDrain alone takes 10 per second, 100 to 90; after
        // BoomerNotDraining, HelperFuel adds 5 per second, 90 to 95. Both ship types must react
        // the same.
        play.Do("axis Vertical 0", "send ship, BoomerDrain", "wait 1");
        Assert.Contains("\"90%\"", play.Screen);
        play.Do("send ship, BoomerNotDraining", "send ship, HelperFuel", "wait 1");
        Assert.Contains("\"95%\"", play.Screen);
    }

    [Fact]
    public void CargoIsLoadedOnA1AndUnloadedOnA2ToWin()
    {
        using var play = new Play().Level("Cargo Lander");
        // Landing on A1 tags the ship ShipLoaded and freezes it for the two seconds of loading.
        play.Do("collide ship, Pad A1", "step");
        Assert.Equal("ShipLoaded", Play.Ship.tag);
        Assert.True(Cargo.cargoLoaded);
        Assert.False(Cargo.shipCanMove);
        Assert.Contains("\"Loading cargo...\"", play.Screen);
        play.Do("wait 2");
        Assert.True(Cargo.shipCanMove);
        Assert.Contains("\"Cargo loaded!\"", play.Screen);
        // "Cargo loaded!" is gone about two seconds after it appears.
        play.Do("wait 2.1");
        Assert.DoesNotContain("\"Cargo loaded!\"", play.Screen);
        // A2 unloads and wins: the tag returns to Player, and 34 is the scene after the first
        // cargo level, scene 33.
        play.Do("uncollide ship, Pad A1", "collide ship, Pad A2", "step");
        Assert.Equal("Player", Play.Ship.tag);
        Assert.False(Cargo.cargoLoaded);
        Assert.Contains("\"total score - 1000\"", play.Screen);
        Assert.Equal(34, PlayerPrefs.GetInt("playerLevelCargo"));
        Assert.Equal(1000, PlayerPrefs.GetInt("playerTotalScoreCargo"));
    }

    [Fact]
    public void ThePadAAndPadBPairLoadsAndUnloadsWithItsOwnTags()
    {
        using var play = new Play().Level("Cargo Lander");
        // This pad pair writes its own tag onto both the pad and the ship.
        play.Do("collide ship, Pad A", "step");
        Assert.True(Cargo.cargoLoaded);
        Assert.Equal("CargoPad_A_Loaded", Play.Object("Pad A").tag);
        Assert.Equal("CargoPad_A_Loaded", Play.Ship.tag);
        Assert.Equal(Color.green, Play.Get<Light>("Pad A").color);
        Assert.Equal("Pad On", Play.Get<Renderer>("Pad A").material.name);
        // Touching Pad A again while loaded neither unloads nor wins.
        play.Do("uncollide ship, Pad A", "collide ship, Pad A", "step");
        Assert.DoesNotContain("[Next Level]", play.Screen);
        play.Do("collide ship, Pad B", "step");
        Assert.False(Cargo.cargoLoaded);
        Assert.Equal("CargoPad_B_Unloaded", Play.Object("Pad B").tag);
        Assert.Contains("\"total score - 1000\"", play.Screen);
    }

    [Fact]
    public void TheLoaderSlidesWhileTheShipIsFrozenAndHandsTheCargoOver()
    {
        using var play = new Play().Level("Cargo Lander");
        float start = Play.Object("Cargo Loader").transform.position.x;
        // While the ship is frozen the loader slides 5 units per second towards negative x.
        play.Do("collide ship, Pad A1", "wait 1");
        Assert.Equal(start - 5, Play.Object("Cargo Loader").transform.position.x, 0);
        // The loader's contact with the Lander hands the cargo to the Cargo Carrier and frees the
        // ship before the two seconds are up.
        play.Do("collide Cargo Loader, Lander", "step");
        Assert.True(Cargo.shipCanMove);
        Assert.Same(Play.Object("Cargo Carrier").transform, Play.Object("Cargo").transform.parent);
        float stopped = Play.Object("Cargo Loader").transform.position.x;
        play.Do("wait 0.5");
        Assert.Equal(stopped, Play.Object("Cargo Loader").transform.position.x);
    }

    [Fact]
    public void ATimedLevelExplodesTheShipWhenTheTimerRunsOut()
    {
        // classicMode 1 is preset for the timed mode, which starts its timer at 30.
        using var play = new Play(false, ("classicMode", 1)).Level("Classic Timed");
        Assert.Contains("\"Timer: 30\"", play.Screen);
        // With thrust off the ship is still there at 29.9 s and gone at 30.1 s; Retry follows
        // about two seconds later, as after a crash.
        play.Do("axis Vertical 0", "wait 29.9");
        Assert.NotNull(Play.Ship);
        play.Do("wait 0.2");
        Assert.Null(Play.Ship);
        play.Do("wait 2.1");
        Assert.Contains("[Retry]", play.Screen);
    }

    [Fact]
    public void AnImpossibleLossOffersOnlyQuitAndErasesTheSavedLevel()
    {
        // Entering an Impossible level already records its saved level.
        using var play = new Play(false, ("cargoMode", 1)).Level("Cargo Impossible");
        Assert.True(PlayerPrefs.HasKey("playerLevelImpossibleCargo"));
        // A second of falling makes the A1 contact a crash; the loss offers only Quit and erases
        // the saved level.
        play.Do("axis Vertical 0", "wait 1", "collide ship, Pad A1", "wait 2.1");
        string screen = play.Screen;
        Assert.Contains("gui: [Quit To Main Menu]", screen);
        Assert.DoesNotContain("[Retry]", screen);
        Assert.False(PlayerPrefs.HasKey("playerLevelImpossibleCargo"));
        play.Do("click Quit To Main Menu");
        Assert.Equal(0, PlayerPrefs.GetInt("inImpossibleCargo"));
    }

    [Theory]
    [InlineData(1.99f, false)]
    [InlineData(2f, true)]
    public void ACrashNeedsARelativeSpeedOfHitMagnitude(float speed, bool crashes)
    {
        using var play = new Play().Level();
        // A sideways speed of 1.99 against the pad is a landing and 2 is a crash.
        Play.Ship.rigidbody.velocity = new Vector3(speed, 0, 0);
        play.Do("collide ship, Landing Pad 1", "step");
        Assert.Equal(crashes, Play.Ship == null);
    }

    [Fact]
    public void EnemiesAndHelpersNeverCrashTheShipButLasersAlwaysDo()
    {
        using var play = new Play().Level();
        // Even after a second of falling, Boomer and Fuel Drone contacts leave the ship intact.
        play.Do("axis Vertical 0", "wait 1", "collide ship, Boomer", "collide ship, Fuel Drone", "step");
        Assert.NotNull(Play.Ship);
        play.Do("uncollide ship, Boomer", "uncollide ship, Fuel Drone", "collide ship, Laser", "step");
        Assert.Null(Play.Ship);
    }

    [Fact]
    public void APadCountsOnceSoTouchingItAgainDoesNotWin()
    {
        using var play = new Play().Level();
        // A lit pad is counted once, so leaving it and touching it again keeps numActivated at 1.
        play.Do("collide ship, Landing Pad 1", "step", "uncollide ship, Landing Pad 1", "step", "collide ship, Landing Pad 1", "step");
        Assert.Equal(1, GameObject.FindWithTag("GUI").GetComponent<InGameGUIClassic>().numActivated);
        Assert.DoesNotContain("[Next Level]", play.Screen);
    }

    [Fact]
    public void ATimedWinAddsTenPointsForEachSecondLeftUnderTheTimedKeys()
    {
        using var play = new Play(false, ("cargoMode", 1)).Level("Cargo Timed");
        // Winning after about 10 of 30 seconds leaves about 20: 1000 + 20 × 10 = 1200, and the
        // range allows a second either way. Only the TimedCargo keys are written.
        play.Do("wait 9.98", "collide ship, Pad A", "step", "collide ship, Pad B", "step");
        Assert.Equal(34, PlayerPrefs.GetInt("playerLevelTimedCargo"));
        Assert.InRange(PlayerPrefs.GetInt("playerTotalScoreTimedCargo"), 1190, 1210);
        Assert.Equal(1, PlayerPrefs.GetInt("scoreIsNotZeroTimedCargo"));
        Assert.False(PlayerPrefs.HasKey("playerLevelCargo"));
    }
}
