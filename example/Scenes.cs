// The example's scenes, built in code as Unity would load them: the objects, tags and inspector
// values the scripts expect. Scene 0 is the splash, 1 the main menu, 2-32 the Classic levels and
// 33-62 the Cargo levels. Art and sound are blank placeholders: named materials and timed clips.
using UnityEngine;

/// <summary>
/// Builds each scene in code when it is asked for. Build picks the builder by index, and the
/// helpers create named objects with the components and inspector values the scripts expect,
/// linking them directly or by name.
/// </summary>
public static class Scenes
{
    /// <summary>Set by --touch: the build for touch screens shows the on-screen controls.</summary>
    public static bool touchBuild;

    /// <summary>
    /// Index 0 is the splash and 1 the main menu. Any index up to 32 builds a Classic level and any
    /// index above it a Cargo level, named with one less than the index: 2 gives Classic Mode 1, 32
    /// gives Classic Mode 31 and 33 gives Cargo Mode 32. The returned string is the scene's name.
    /// </summary>
    public static string Build(int index)
    {
        if (index == 0) return Splash();
        if (index == 1) return MainMenu();
        if (index <= 32) return Level("Classic Mode " + (index - 1), false);
        return Level("Cargo Mode " + (index - 1), true);
    }

    /// <summary>
    /// Every object gets a Collider, so Physics.OverlapSphere finds any object in range unless its
    /// collider is disabled. The position is set after parenting, and z is always 0.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, string tag = "Untagged", float x = 0, float y = 0)
    {
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<Collider>();
        if (parent != null) go.transform.parent = parent;
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

    /// <summary>
    /// Each text gets an object of its own, named so it can be found by name; passing enabled as
    /// false builds it hidden.
    /// </summary>
    static GUIText Text(string name, string text, Transform parent = null, bool enabled = true)
    {
        GUIText t = Add<GUIText>(Make(name, parent));
        t.text = text;
        t.enabled = enabled;
        return t;
    }

    /// <summary>
    /// Reuses the object's AudioSource when it already has one, so a second call replaces the clip
    /// instead of adding another source. length is how long the clip counts as playing.
    /// </summary>
    static AudioSource Sound(GameObject go, string clip, float length = 1)
    {
        AudioSource s = go.audio ?? Add<AudioSource>(go);
        s.clip = new AudioClip(clip, length);
        return s;
    }

    /// <summary>
    /// The defaults give a mass-1 body under gravity. Drones pass gravity false and kinematic true,
    /// and AddForce and AddExplosionForce leave kinematic bodies unchanged.
    /// </summary>
    static Rigidbody Body(GameObject go, float mass = 1, bool gravity = true, bool kinematic = false)
    {
        Rigidbody r = Add<Rigidbody>(go);
        r.mass = mass;
        r.useGravity = gravity;
        r.isKinematic = kinematic;
        return r;
    }

    static Light Lamp(GameObject go, bool on = true)
    {
        Light l = Add<Light>(go);
        l.enabled = on;
        return l;
    }

    /// <summary>
    /// The emitter gets its own child object, placed at the parent's current x and y, so the parent
    /// must already be positioned. It starts out not emitting.
    /// </summary>
    static ParticleEmitter Emitter(string name, Transform parent, bool emit = false)
    {
        ParticleEmitter e = Add<ParticleEmitter>(Make(name, parent, "Untagged", parent.position.x, parent.position.y));
        e.emit = emit;
        return e;
    }

    /// <summary>
    /// Three clips of 4, 5 and 6 seconds, so a player that loops through them moves on to the next
    /// track within seconds.
    /// </summary>
    static AudioClip[] Tracks(string prefix) => new[]
    {
        new AudioClip(prefix + " Track 1", 4), new AudioClip(prefix + " Track 2", 5), new AudioClip(prefix + " Track 3", 6)
    };

    /// <summary>
    /// The splash holds only the DelayedLevelLoader and a pause menu with a blank skin.
    /// </summary>
    static string Splash()
    {
        Add<DelayedLevelLoader>(Make("Splash"));
        Add<PauseMenu>(Make("Pause Menu")).myGUI = new GUISkin();
        return "Splash";
    }

    /// <summary>The on-screen controls that MenuOptions.OnGUI looks up by name, each over its own patch of screen.</summary>
    static void TouchControls()
    {
        // Each control object is named after its script type (JoyUp, ZoomOut and the rest); the
        // host's touch command looks controls up by that name.
        System.Type[] controls = { typeof(JoyUp), typeof(JoyDown), typeof(JoyLeft), typeof(JoyRight), typeof(Gravity), typeof(Activate), typeof(ZoomIn), typeof(ZoomOut) };
        for (int i = 0; i < controls.Length; i++)
        {
            GameObject control = Make(controls[i].Name);
            // The patches sit side by side, 100 px apart and 80 px wide: control 0 covers x 10 to
            // 90 and control 7 covers x 710 to 790. A touch at a patch's centre therefore hits
            // only that control.
            Add<GUITexture>(control).pixelInset = new Rect(10 + 100 * i, 10, 80, 80);
            // The control script is added by type, after the GUITexture it reads.
            control.AddComponent(controls[i]);
        }
    }

    static string MainMenu()
    {
        // Tagged MenuOptions so that scripts can reach it by tag; the menu below also holds it
        // directly.
        GameObject menuOptions = Make("MenuOptions", null, "MenuOptions");
        MenuOptions options = Add<MenuOptions>(menuOptions);
        // The timer text is a hidden child of the options object.
        options.levelTimerText = Text("Level Timer", "Timer: 300", menuOptions.transform, false);
        // The options' androidToggle follows the --touch flag.
        options.androidToggle = touchBuild;
        options.myGUI = new GUISkin();

        MainMenuGUI menu = Add<MainMenuGUI>(Make("Main Menu"));
        Transform m = menu.transform;
        menu.menuOptions = menuOptions;
        menu.myGUI = new GUISkin();
        menu.myGUICredits = new GUISkin();
        menu.myGUICreditsSmall = new GUISkin();
        // Only the title and the three control hints start visible. Every other menu title and
        // score text is built hidden, and the score texts start empty.
        menu.title = Text("Title", "LANDER", m);
        menu.activate = Text("Activate Help", "Activate: Trigger", m);
        menu.sgn = Text("SGN Help", "Gravity: SGN", m);
        menu.zoom = Text("Zoom Help", "Zoom: ZoomIn / ZoomOut", m);
        menu.credits = Text("Credits Title", "Credits", m, false);
        menu.classicLander = Text("Classic Lander Title", "Classic Lander", m, false);
        menu.cargoLander = Text("Cargo Lander Title", "Cargo Lander", m, false);
        menu.classicLanderTimed = Text("Classic Timed Title", "Classic Timed", m, false);
        menu.cargoLanderTimed = Text("Cargo Timed Title", "Cargo Timed", m, false);
        menu.classicLanderImpossible = Text("Classic Impossible Title", "Classic Impossible", m, false);
        menu.cargoLanderImpossible = Text("Cargo Impossible Title", "Cargo Impossible", m, false);
        menu.classicLanderTotalScore = Text("Classic Total Score", "", m, false);
        menu.cargoLanderTotalScore = Text("Cargo Total Score", "", m, false);
        menu.classicLanderTimedTotalScore = Text("Classic Timed Last Score", "", m, false);
        menu.classicLanderTimedCurentTotalScore = Text("Classic Timed Current Score", "", m, false);
        menu.cargoLanderTimedTotalScore = Text("Cargo Timed Last Score", "", m, false);
        menu.cargoLanderTimedCurentTotalScore = Text("Cargo Timed Current Score", "", m, false);
        menu.classicLanderImpossibleTotalScore = Text("Classic Impossible Last Score", "", m, false);
        menu.classicLanderImpossibleCurentTotalScore = Text("Classic Impossible Current Score", "", m, false);
        menu.cargoLanderImpossibleTotalScore = Text("Cargo Impossible Last Score", "", m, false);
        menu.cargoLanderImpossibleCurentTotalScore = Text("Cargo Impossible Current Score", "", m, false);

        // Tagged MenuDJ and given three short tracks; the levels' DJ is built the same way.
        Add<MenuDJ>(Make("MenuDJ", null, "MenuDJ")).musicTracks = Tracks("Menu");
        // The main menu also carries the on-screen controls, whether or not this is the touch
        // build.
        TouchControls();
        return "Main Menu";
    }

    /// <summary>
    /// Builds one explosion object with a Boom script and a sound named after it, then passes it
    /// through Engine.Prefab. The result is what the ship, the drone triggers, the shells and the
    /// door keep as their explosion.
    /// </summary>
    static GameObject Explosion(string name)
    {
        GameObject explosion = Make(name);
        Add<Boom>(explosion);
        Sound(explosion, name + " Sound");
        return Engine.Prefab(explosion);
    }

    static string Level(string name, bool cargo)
    {
        // Builds a level in this order: controls, music, the shared explosion, the ship, the
        // heads-up display and the pads. LevelObjects then adds everything else and links it to
        // the ship and explosion created here.
        TouchControls();
        Add<DJ>(Make("DJ", null, "DJ")).musicTracks = Tracks("Level");
        GameObject explosion = Explosion("Explosion");

        // The ship
        GameObject ship = Make(cargo ? "Lander3 NEW Cargo" : "Lander3 NEW", null, "Player", 0, 10);
        // The ship, tagged Player and starting at (0, 10), gets a default body of mass 1 under
        // gravity.
        Body(ship);
        Sound(ship, "Thruster");
        Transform s = ship.transform;
        // All seven emitters are children placed at the ship's start point, switched off until a
        // controller turns them on.
        ParticleEmitter main = Emitter("Main Thruster", s), top = Emitter("Top Thruster", s), left = Emitter("Left Thruster", s),
            right = Emitter("Right Thruster", s), mainPush = Emitter("Main Push Thruster", s), topPush = Emitter("Top Push Thruster", s),
            shockwave = Emitter("Gravity Shockwave", s);
        // Only the cargo ship gets the Lander and Cargo Carrier children. CargoPads finds the
        // carrier by that exact name, so renaming it leaves cargoCarrier null.
        if (cargo)
        {
            Make("Lander", s, "Untagged", 0, 10);
            Make("Cargo Carrier", s, "Untagged", 0, 9);
            PlayerControllerCargo c = Add<PlayerControllerCargo>(ship);
            c.mainThruster = main; c.topThruster = top; c.leftThruster = left; c.rightThruster = right;
            c.mainPushThruster = mainPush; c.topPushThruster = topPush; c.shockwaveGravity = shockwave;
            // Both controllers get the same settings: a full tank of 100 burning at 5, the SGN
            // burning at 10, and the one shared explosion.
            c.shipExplossions = new[] { explosion };
            c.fuelAmount = 100; c.haveFuel = true; c.fuelBurnSpeed = 5; c.sgnBurnSpeed = 10;
        }
        else
        {
            PlayerControllerClassic c = Add<PlayerControllerClassic>(ship);
            c.mainThruster = main; c.topThruster = top; c.leftThruster = left; c.rightThruster = right;
            c.mainPushThruster = mainPush; c.topPushThruster = topPush; c.shockwaveGravity = shockwave;
            c.shipExplossions = new[] { explosion };
            c.fuelAmount = 100; c.haveFuel = true; c.fuelBurnSpeed = 5; c.sgnBurnSpeed = 10;
        }

        // The heads-up display
        GameObject gui = Make(cargo ? "GUI Cargo" : "GUI", null, "GUI");
        Transform g = gui.transform;
        // The HUD's sound source and the explosion clip handed to the GUI script are the same
        // clip.
        AudioSource guiSound = Sound(gui, "Explosion Sound");
        AudioClip win = new AudioClip("Win", 3), lose = new AudioClip("Lose", 3);
        GUIText score = Text("Score", "score - 0", g), total = Text("Total Score", "", g, false);
        // Each notice is a hidden text named by its own wording.
        foreach (string notice in new[] { "Hull Integrity Boost!", "Hull Integrity Weakened!", "Fuel Efficiency Boost!", "Fuel Being Drained!", "Being Fueled", "Detected!" })
            Text(notice, notice, g, false);
        Text("Hull Integrity", "Hull Integrity: 2", g);
        if (cargo)
        {
            Text("CargoLoading", "Loading cargo...", g, false);
            Text("CargoLoaded", "Cargo loaded!", g, false);
            InGameGUICargo c = Add<InGameGUICargo>(gui);
            c.winClip = win; c.loseClip = lose; c.expClip = guiSound.clip; c.myGUI = new GUISkin();
            // Both GUI scripts count to two landing zones; Classic levels build two LandingPad
            // objects below.
            c.scoreText = score; c.totalScoreText = total; c.totalLZ = 2;
        }
        else
        {
            InGameGUIClassic c = Add<InGameGUIClassic>(gui);
            c.winClip = win; c.loseClip = lose; c.expClip = guiSound.clip; c.myGUI = new GUISkin();
            c.scoreText = score; c.totalScoreText = total; c.totalLZ = 2;
        }
        // The fuel meter is a 200 by 20 px bar at (10, 700), the child of its own FuelMeter
        // object. show prints its width, so a full bar reads 200 px. The Neutralizer bar has the
        // same size at y 670.
        Add<GUITexture>(Make("Fuel", Make("FuelMeter").transform)).pixelInset = new Rect(10, 700, 200, 20);
        Add<GUITexture>(Make("Neutralizer", Make("SGN Meter").transform)).pixelInset = new Rect(10, 670, 200, 20);
        // The fuel percentage shows from the start, while the FPS text is built hidden.
        Text("FuelPercentage", "100%");
        Text("FPS", "FPS: 50", null, false);

        // The pads
        if (cargo) CargoPads(ship);
        else
            for (int i = 1; i <= 2; i++)
            {
                // The two Classic pads lie at x -20 for i = 1 and x 20 for i = 2, tagged
                // LandingPad. LandingPad.Activate later retags a pad LandingPad_Activated.
                GameObject pad = Make("Landing Pad " + i, null, "LandingPad", -20 + 40 * (i - 1), 0);
                Sound(pad, "Pad Sound");
                // Each pad starts with the Pad Off material and a red light; Activate swaps in
                // onMaterial and the green onColor.
                Add<Renderer>(pad).material = new Material("Pad Off");
                LandingPad p = Add<LandingPad>(pad);
                p.stationLight = Lamp(pad);
                p.stationLight.color = Color.red;
                p.onMaterial = new Material("Pad On");
                p.onColor = Color.green;
            }
        LevelObjects(ship, explosion, cargo);
        return name;
    }

    /// <summary>
    /// Cargo levels get Pad A1 at x -20 and Pad A2 at x 20, Pad A at -40 and Pad B at 40, plus a
    /// cargo loader above A1.
    /// </summary>
    static void CargoPads(GameObject ship)
    {
        // Sound returns the AudioSource, and its gameObject takes the pad script, so the script
        // and the sound share one object.
        Add<CargoPad>(Sound(Make("Pad A1", null, "CargoPadA1", -20, 0), "Pad Sound").gameObject);
        Add<CargoUnloadPad>(Sound(Make("Pad A2", null, "CargoPadA2", 20, 0), "Pad Sound").gameObject);
        foreach (string letter in new[] { "A", "B" })
        {
            GameObject pad = Make("Pad " + letter, null, "CargoPad_" + letter, letter == "A" ? -40 : 40, 0);
            Sound(pad, "Pad Sound");
            Add<Renderer>(pad).material = new Material("Pad Off");
            Light light = Lamp(pad);
            light.color = Color.red;
            if (letter == "A")
            {
                CargoPad_A a = Add<CargoPad_A>(pad);
                // Both lettered pads hold the ship directly, along with their light and their
                // on-state material and colour.
                a.stationLight = light; a.onMaterial = new Material("Pad On"); a.onColor = Color.green; a.ship = ship;
            }
            else
            {
                CargoPad_B b = Add<CargoPad_B>(pad);
                b.stationLight = light; b.onMaterial = new Material("Pad On"); b.onColor = Color.green; b.ship = ship;
            }
        }
        // The loader stands at (-20, 2), two units above Pad A1, with the Cargo child at the same
        // point.
        GameObject loader = Make("Cargo Loader", null, "Untagged", -20, 2);
        CargoLoading loading = Add<CargoLoading>(loader);
        loading.cargo = Make("Cargo", loader.transform, "Untagged", -20, 2).transform;
        // Looked up by name on the ship. Only cargo ships have this child, and CargoPads is only
        // called for them.
        loading.cargoCarrier = ship.transform.Find("Cargo Carrier");
    }

    /// <summary>A chaser drone: kinematic until the ship comes into range, with its trigger child and blinking light.</summary>
    static GameObject Drone<TDrone, TTrigger>(string name, float x, float y)
        where TDrone : Component where TTrigger : Component
    {
        // Every drone is tagged Enemy and gets a kinematic body with no gravity and frozen
        // rotation, so applied forces leave it where it is.
        GameObject drone = Make(name, null, "Enemy", x, y);
        Body(drone, 1, false, true).freezeRotation = true;
        Add<TDrone>(drone);
        // The trigger child, also tagged Enemy, holds the trigger script and the alarm sound. A
        // light that starts off sits under it.
        GameObject trigger = Make(name + " Trigger", drone.transform, "Enemy", x, y);
        Add<TTrigger>(trigger);
        Sound(trigger, name + " Alarm");
        Lamp(Make(name + " Light", trigger.transform, "Untagged", x, y), false);
        // The light object is found again by the name built just above, so the two names must stay
        // in step.
        Add<BoomerLight>(trigger.transform.Find(name + " Light").gameObject);
        return drone;
    }

    static void LevelObjects(GameObject ship, GameObject explosion, bool cargo)
    {
        Transform s = ship.transform;
        // The four capsules sit at x 5 to 8, at the ship's starting height, right beside it.
        Add<CapsuleFuel>(Sound(Make("Fuel Capsule", null, "Untagged", 5, 10), "Pickup").gameObject);
        Add<CapsuleSGN>(Sound(Make("SGN Capsule", null, "Untagged", 6, 10), "Pickup").gameObject);
        Add<CapsuleHull>(Sound(Make("Hull Capsule", null, "Untagged", 7, 10), "Pickup").gameObject);
        Add<CapsuleFuelEfficiency>(Sound(Make("Efficiency Capsule", null, "Untagged", 8, 10), "Pickup").gameObject);

        // The crate is tagged Pickup; being kinematic, it is not moved by physics forces.
        GameObject crate = Make("Crate", null, "Pickup", 3, 0);
        Body(crate, 1, true, true);
        Add<Pickups>(crate);
        // The ground, tagged Level, lies one unit below the pads.
        Make("Ground", null, "Level", 0, -1);

        // Five drones stand at x 30 to 70, ten apart, at height 20; each trigger's explosion is
        // the shared explosion.
        Drone<Boomer, BoomerExploder>("Boomer", 30, 20).transform.Find("Boomer Trigger").GetComponent<BoomerExploder>().explosion = explosion;
        Drone<BoomerFreezer, FreezerTrigger>("Freezer", 40, 20).transform.Find("Freezer Trigger").GetComponent<FreezerTrigger>().explosion = explosion;
        Drone<BoomerRuster, RusterTrigger>("Ruster", 50, 20).transform.Find("Ruster Trigger").GetComponent<RusterTrigger>().explosion = explosion;
        Drone<BoomerSlower, SlowerTrigger>("Slower", 60, 20).transform.Find("Slower Trigger").GetComponent<SlowerTrigger>().explosion = explosion;
        Drone<BoomerMini, MiniBoomerTrigger>("Mini", 70, 20).transform.Find("Mini Trigger").GetComponent<MiniBoomerTrigger>().explosion = explosion;
        // The Drainer and Shooter triggers instead get a particle emitter under the trigger as
        // their explosion.
        GameObject drainer = Drone<BoomerDrainer, DrainerTrigger>("Drainer", 80, 20);
        drainer.transform.Find("Drainer Trigger").GetComponent<DrainerTrigger>().explosion = Emitter("Drain Spray", drainer.transform.Find("Drainer Trigger"));
        GameObject shooter = Drone<BoomerShooter, ShooterTrigger>("Shooter", 90, 20);
        shooter.transform.Find("Shooter Trigger").GetComponent<ShooterTrigger>().explosion = Emitter("Shooter Flash", shooter.transform.Find("Shooter Trigger"));
        // The Mine is a whole drone, built at the origin and passed through Engine.Prefab; the
        // spawner uses it as the boomer it spawns.
        GameObject mine = Engine.Prefab(Drone<Boomer, BoomerExploder>("Mine", 0, 0));
        mine.transform.Find("Mine Trigger").GetComponent<BoomerExploder>().explosion = explosion;
        GameObject spawner = Drone<BoomerSpawner, BoomerSpawnController>("Spawner", 100, 20);
        BoomerSpawnController spawns = spawner.transform.Find("Spawner Trigger").GetComponent<BoomerSpawnController>();
        spawns.boomerPrefab = mine;
        // Three spawn points sit under Spawn Points at x 95, 100 and 105, at height 25.
        spawns.boomerSpawns = Make("Spawn Points", spawner.transform, "Untagged", 100, 25).transform;
        for (int i = 1; i <= 3; i++) Make("Spawn " + i, spawns.boomerSpawns, "Untagged", 95 + 5 * (i - 1), 25);

        // The fuel helper is built like a drone: tagged Helper, kinematic, no gravity and frozen
        // rotation. Its zone, light and distancer are children at its position.
        GameObject helper = Make("Fuel Drone", null, "Helper", -30, 20);
        Body(helper, 1, false, true).freezeRotation = true;
        Add<HelperFueler>(helper);
        GameObject zone = Make("Fuel Zone", helper.transform, "Helper", -30, 20);
        Add<HelperTickerFueler>(zone).explosion = Emitter("Fuel Spray", zone.transform);
        Add<HelperLight>(Make("Fuel Light", zone.transform, "Untagged", -30, 20));
        // The lamp goes on the Fuel Light object, found again by name, and starts on.
        Lamp(zone.transform.Find("Fuel Light").gameObject);
        Add<HelperTickerFuelerDistancer>(Make("Fuel Distancer", helper.transform, "Helper", -30, 20));

        // The laser trigger stands at x -50; its light starts red, with green as its on colour.
        GameObject laserTrigger = Make("Laser Trigger", null, "Untagged", -50, 0);
        Sound(laserTrigger, "Laser Hum");
        LaserTrigger lasers = Add<LaserTrigger>(laserTrigger);
        lasers.triggerSound = new AudioClip("Lasers Off", 1);
        lasers.triggerLight = Lamp(Make("Trigger Light", laserTrigger.transform, "Untagged", -50, 1));
        lasers.onColor = Color.green;
        lasers.offColor = Color.red;
        lasers.triggerLight.color = Color.red;
        lasers.shockwaveTrigger = Engine.Prefab(Make("Shockwave"));
        // Four lasers are children at x -52, -53, -54 and -55 and height 5, tagged Lasers and
        // already emitting; the array holds them in that order.
        lasers.array = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject laser = Make("Laser", laserTrigger.transform, "Lasers", -52 - i, 5);
            Add<Lasers>(laser);
            Add<ParticleEmitter>(laser).emit = true;
            lasers.array[i] = laser;
        }

        GameObject door = Make("Door", null, "Untagged", -60, 0);
        // A mass of 100000 leaves forces almost no effect: a force of 1000 over a 0.02 step
        // changes the velocity by only 0.0002.
        Body(door, 100000, false);
        Sound(door, "Door Creak");
        Door d = Add<Door>(door);
        d.activate = Engine.Prefab(Make("Door Sparks"));
        d.selfDestruct = explosion;
        GameObject reinforced = Make("Reinforced Door", null, "Untagged", -70, 0);
        Body(reinforced, 100000, false);
        // The reinforced door is just as heavy and carries the collision tips with a blank skin.
        Add<LanderCollisionTips>(reinforced).myGUI = new GUISkin();

        GameObject platform = Make("Platform", null, "Untagged", 10, 0);
        // The platform script holds the ship and its own transform. An AsteroidRoation on the same
        // object moves it along x at speed 1 without turning.
        Platform p = Add<Platform>(platform);
        p.lander = s;
        p.platform = platform.transform;
        AsteroidRoation drive = Add<AsteroidRoation>(platform);
        drive.movementSpeed = 1; drive.xDirection = 1; drive.rotationSpeed = 0;

        // The cannon shell and the missile share speed 1, range 60 and the explosion; the
        // missile's target is the Gun Turret at x 200.
        GameObject shell = Make("Cannon Shell", null, "Bullet", 120, 5);
        Projectile_Cannon cannon = Add<Projectile_Cannon>(shell);
        cannon.mySpeed = 1; cannon.myRange = 60; cannon.myExplossion = explosion;
        GameObject turret = Make("Gun Turret", null, "GunTurret", 200, 5);
        GameObject missile = Make("Missile", null, "Bullet", 100, 5);
        Projectile_Missile m = Add<Projectile_Missile>(missile);
        m.mySpeed = 1; m.myRange = 60; m.myExplossion = explosion; m.myTarget = turret.transform;

        // Unlike the platform, this asteroid keeps the default rotationSpeed.
        AsteroidRoation asteroid = Add<AsteroidRoation>(Make("Asteroid", null, "Untagged", 0, 50));
        asteroid.movementSpeed = 1; asteroid.xDirection = 1;
        // The follower and the eye both target the ship's transform.
        Add<TargetFollower>(Make("Follower", null, "Untagged", 20, 30)).target = s;
        Add<SphereEye>(Make("Eye", null, "Untagged", -20, 30)).target = s;
        Add<KeyboardRotator>(Make("Rotator", null, "Untagged", 0, 40));

        // The flashlight's light starts off; its battery readout is a visible text that starts at
        // 100 %.
        GameObject flashlight = Make("Flashlight", null, "Untagged", 0, 12);
        Lamp(flashlight, false);
        FlashlightSystem torch = Add<FlashlightSystem>(flashlight);
        torch.batteryPercentage = Text("Battery", "100 %");
        torch.myGUI = new GUISkin();

        // Only Classic levels get the impact detector, placed at y -5 with hitMagnitude 1.
        if (!cargo) Add<ShipImpactDetector>(Make("Impact Detector", null, "Untagged", 0, -5)).hitMagnitude = 1;
        // The level tip is visible from the start, with a TimedTextHider on its object.
        Add<TimedTextHider>(Text("Level Tip", "Land softly on every pad").gameObject);
    }
}
