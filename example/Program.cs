// The start: plays the engine's part. It builds the scenes (Scenes.cs), starts at scene 0 as the game
// does, then reads typed commands, one a line, until the input ends or Exit Game is clicked.
// Usage: dotnet run --project example [-- --touch] [-- --prefs FILE]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Drives the game from typed commands. The constructor loads scene 0, and Run turns one command
/// into input state, frame steps or a report and returns the text to print. Main feeds it console
/// lines until the input ends, quit is typed or Ended turns true.
/// </summary>
public class Host
{
    /// <summary>
    /// Printed as it stands by help; every verb listed here has a case in Run's switch, so a new
    /// command needs both.
    /// </summary>
    public const string Help = @"commands (input takes effect on the next frame; wait or step lets it happen):
  wait SECONDS            run the game for that long (50 frames a second)
  step [N]                run N frames (1)
  click TEXT              click the button with that text in the next frame, then let the screen redraw
  press KEY | hold KEY | release KEY   a key or button (p, escape, return, e, f, Enter, SGN, Trigger, Fire4, Fire5)
  axis NAME VALUE         set an axis (Vertical, Horizontal, Trigger), e.g. axis Vertical 1
  touch CONTROL PHASE     put a finger on a touch control (JoyUp ... ZoomOut): began, stationary, moved, ended
  untouch CONTROL         lift that finger
  trigger A, B | untrigger A, B      two objects start / stop overlapping as a trigger
  collide A, B | uncollide A, B      two objects start / stop touching as a collision
  move NAME, X Y Z        put an object there
  send NAME, MESSAGE      send a message to an object's scripts
  look NAME               an object's position and components
  show                    the screen: buttons, boxes, texts, meters, sound and new log lines
  prefs                   the PlayerPrefs
  help | quit
  ('ship' names the lander of the level)";

    /// <summary>
    /// The engine is reset, the touch flag and prefs file are set and the scene builder is
    /// installed, all before LoadLevel(0). Scenes reads touchBuild while it builds the menu and
    /// levels, so setting the flag later would leave scenes built without it.
    /// </summary>
    public Host(bool touch = false, string prefs = "lander.prefs")
    {
        Engine.Reset();
        Scenes.touchBuild = touch;
        PlayerPrefs.path = prefs;
        // Reads the PlayerPrefs from the path set just above, so a different --prefs file keeps a
        // separate set of saved values.
        PlayerPrefs.Reload();
        Engine.sceneBuilder = Scenes.Build;
        Engine.LoadLevel(0);
    }

    /// <summary>
    /// Frames and Main both stop as soon as this becomes true.
    /// </summary>
    public bool Ended => Application.quit;

    /// <summary>The level's lander, found by name: its tag changes with the cargo it carries.</summary>
    public static GameObject Ship => GameObject.Find("Lander3 NEW") ?? GameObject.Find("Lander3 NEW Cargo");

    /// <summary>
    /// The word ship resolves to whichever lander name the level has. Any other text goes to
    /// GameObject.Find as typed, so an object literally named ship cannot be looked up here.
    /// </summary>
    static GameObject Find(string name) => name == "ship" ? Ship : GameObject.Find(name);

    /// <summary>
    /// Parsed in the invariant culture, so 0.5 reads the same on every machine; text that is not a
    /// number throws, and Run does not catch it.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>Runs one command and returns what it prints.</summary>
    public string Run(string line)
    {
        line = line.Trim();
        int space = line.IndexOf(' ');
        // Splits at the first space, so "move ship, 1 2 3" gives the verb move and the rest "ship,
        // 1 2 3". A line with no space is all verb with an empty rest.
        string verb = space < 0 ? line : line.Substring(0, space), rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        // Comma-separated arguments for the object commands: the rest above gives ship and "1 2
        // 3". With no comma, pair has a single entry.
        string[] pair = rest.Split(',').Select(p => p.Trim()).ToArray();
        // Read before the command runs, so that a scene change the command causes can be reported
        // at the end.
        int level = Application.loadedLevel;
        string output = "";
        switch (verb)
        {
            // A blank line returns at once and runs no frames.
            case "": return "";
            // Seconds become whole frames by dividing by the physics step and rounding. With a
            // step of 0.02, wait 1.5 runs 75 frames, and wait 0.01 rounds to 0 and runs none.
            case "wait": Frames((int)Math.Round(Number(rest) / Engine.fixedDeltaTime)); break;
            case "step": Frames(rest == "" ? 1 : int.Parse(rest)); break;
            // The button text is handed to GUI before the frame in which the GUI code draws.
            // GUI.clicked is read after that frame to tell whether any button took the click, and
            // the second frame lets the screen redraw with its result.
            case "click":
                GUI.click = rest;
                Frames(1);
                if (!GUI.clicked) output = "no button '" + rest + "' on the screen\n";
                Frames(1);
                break;
            case "press": Input.HostPress(rest, true); break;
            case "hold": Input.HostPress(rest, false); break;
            case "release": Input.HostRelease(rest); break;
            case "axis":
                // "axis Vertical 1" splits into Vertical and 1; a missing value throws an index
                // error.
                string[] axis = rest.Split(' ');
                Input.HostAxis(axis[0], Number(axis[1]));
                break;
            case "touch":
            case "untouch":
                // For touch, the control name is everything before the last word, which is the
                // phase: "touch JoyUp began" looks up JoyUp. For untouch, the whole rest is the
                // name.
                GameObject control = Find(verb == "touch" ? rest.Substring(0, rest.LastIndexOf(' ')) : rest);
                // Only objects that carry a GUITexture count as touch controls.
                if (control == null || control.guiTexture == null) return "no touch control '" + rest + "'\n";
                if (verb == "untouch") { Input.touches.Remove(control.name); break; }
                Rect r = control.guiTexture.pixelInset;
                var phase = Enum.Parse<TouchPhase>(rest.Substring(rest.LastIndexOf(' ') + 1), true);
                // Touches are keyed by control name, so a second touch on the same control
                // replaces the first. The finger sits at the centre of the control's pixelInset:
                // JoyUp, built at (10, 10, 80, 80), is touched at (50, 50), which its HitTest
                // accepts.
                Input.touches[control.name] = new Touch { phase = phase, position = new Vector2(r.x + r.width / 2, r.y + r.height / 2) };
                break;
            case "trigger":
            case "collide":
            case "untrigger":
            case "uncollide":
                // b stays null when only one name is given, which sends the command into the error
                // branch below.
                GameObject a = Find(pair[0]), b = pair.Length > 1 ? Find(pair[1]) : null;
                // The message names the first object if it is missing; otherwise it names the
                // second, or is empty when no second name was given.
                if (a == null || b == null) return "no object '" + (a == null ? pair[0] : pair.ElementAtOrDefault(1)) + "'\n";
                // untrigger and uncollide end the contact; for trigger and collide, the flag tells
                // a trigger overlap from a collision.
                if (verb.StartsWith("un")) Engine.EndContact(a, b);
                else Engine.StartContact(a, b, verb == "trigger");
                break;
            case "move":
                GameObject moved = Find(pair[0]);
                if (moved == null) return "no object '" + pair[0] + "'\n";
                // "1 2 3" becomes three floats. Repeated spaces are dropped, and fewer than three
                // numbers throws.
                float[] xyz = pair[1].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();
                moved.transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
                break;
            case "send":
                GameObject receiver = Find(pair[0]);
                if (receiver == null) return "no object '" + pair[0] + "'\n";
                receiver.SendMessage(pair[1]);
                break;
            // look, show, prefs and help return their text directly and skip the scene and end
            // reports below.
            case "look": return Look(rest);
            case "show": return ShowScreen();
            // Sorted by key so the listing comes out in the same order every time.
            case "prefs": return string.Concat(PlayerPrefs.All.OrderBy(p => p.Key).Select(p => p.Key + " = " + p.Value + "\n"));
            case "help": return Help + "\n";
            default: return "unknown command '" + verb + "' (help lists them)\n";
        }
        // Reached only by commands that break out of the switch; reports the new scene if the
        // loaded index differs from the one read before the command.
        if (Application.loadedLevel != level) output += "-- scene " + Application.loadedLevel + ": " + Application.loadedLevelName + " --\n";
        if (Ended) output += "Game ended.\n";
        return output;
    }

    /// <summary>
    /// Stops early once the game has ended, so a long wait after Exit Game runs no more frames.
    /// </summary>
    void Frames(int count)
    {
        for (int i = 0; i < count && !Ended; i++) Engine.Step();
    }

    static string Look(string name)
    {
        GameObject go = Find(name);
        if (go == null) return "no object '" + name + "'\n";
        var text = new StringBuilder($"{go.name} (tag {go.tag}) at {go.transform.position}");
        if (go.transform.parent != null) text.Append(", child of " + go.transform.parent.gameObject.name);
        // Every component of the object goes through the switch below, and the first matching type
        // wins. MonoBehaviour comes last, so built-in components show their own state and scripts
        // show their fields. Components that match no case give null and are left out.
        foreach (Component c in go.GetComponents(typeof(Component)))
        {
            string state = c switch
            {
                Rigidbody r => $"velocity {r.velocity}, mass {r.mass}, gravity {r.useGravity}, kinematic {r.isKinematic}",
                Collider col => "enabled " + col.enabled,
                Light l => $"{(l.enabled ? "on" : "off")}, {l.color}",
                Renderer rend => "material " + rend.material?.name,
                ParticleEmitter e => "emit " + e.emit,
                AudioSource s => s.isPlaying ? "playing " + s.clip.name : "silent",
                GUIText t => $"'{t.text}'{(t.enabled ? "" : " (hidden)")}",
                MonoBehaviour m => Fields(m),
                _ => null
            };
            if (state != null) text.Append("\n  " + c.GetType().Name + ": " + state);
        }
        return text + "\n";
    }

    /// <summary>A script's plain public fields: numbers, flags and texts.</summary>
    static string Fields(MonoBehaviour script) => string.Join(", ", script.GetType().GetFields()
        .Where(f => (f.FieldType.IsPrimitive || f.FieldType == typeof(string)) && f.DeclaringType.Assembly != typeof(UnityEngine.Object).Assembly)
        .Select(f => f.Name + " " + Convert.ToString(f.GetValue(script), CultureInfo.InvariantCulture)));

    static string ShowScreen()
    {
        // The header shows the scene name and index, the engine's frame count and the time scale.
        var text = new StringBuilder($"== {Application.loadedLevelName} (scene {Application.loadedLevel}), frame {Engine.frame}, timeScale {Time.timeScale} ==\n");
        if (GUI.drawn.Count > 0) text.Append("gui: " + string.Join(" ", GUI.drawn) + "\n");
        // Collects the components of every live object once; the loops below filter this one list.
        List<Component> parts = Engine.Live().SelectMany(g => g.GetComponents(typeof(Component))).ToList();
        foreach (GUIText t in parts.OfType<GUIText>().Where(t => t.enabled)) text.Append("  \"" + t.text + "\"\n");
        // Fuel and Neutralizer are always listed, even when hidden, as meters whose pixelInset
        // width is printed rounded: the Fuel bar built 200 wide shows as 200 px. Every other
        // enabled GUITexture is listed as a touch control.
        foreach (GUITexture t in parts.OfType<GUITexture>().Where(t => t.enabled || t.name == "Fuel" || t.name == "Neutralizer"))
            text.Append(t.name == "Fuel" || t.name == "Neutralizer" ? $"  meter {t.name}: {t.pixelInset.width:F0} px\n" : $"  touch control {t.name}\n");
        // Clips started with Play stay listed while isPlaying is true; the next loop lists the
        // one-shot clip last set on each source.
        foreach (AudioSource s in parts.OfType<AudioSource>().Where(s => s.isPlaying))
            text.Append($"  playing {s.clip.name} on {s.name} (volume {s.volume})\n");
        foreach (AudioSource s in parts.OfType<AudioSource>().Where(s => s.oneShot != null))
            text.Append($"  playing {s.oneShot.name} once on {s.name}\n");
        // Collapses runs of equal consecutive log lines, so a, a, b prints "a (x2)" and then "b".
        // The null appended to the list acts as a sentinel that flushes the last run. last starts
        // as null, so nothing is printed before the first line.
        string last = null;
        int repeats = 0;
        foreach (string line in Debug.lines.Append(null))
        {
            if (line == last) { repeats++; continue; }
            if (last != null) text.Append("  log: " + last + (repeats > 1 ? $" (x{repeats})" : "") + "\n");
            last = line;
            repeats = 1;
        }
        // Cleared so that the next show lists only lines logged after this one.
        Debug.lines.Clear();
        return text.ToString();
    }

    public static void Main(string[] args)
    {
        // The invariant culture for this thread and later ones keeps decimal points in the vectors
        // and numbers the host prints and parses.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The prefs file name is the argument right after --prefs, so that flag needs a value
        // after it.
        int prefs = Array.IndexOf(args, "--prefs");
        var host = new Host(args.Contains("--touch"), prefs >= 0 ? args[prefs + 1] : "lander.prefs");
        Console.WriteLine("Lander: scene 0 (Splash). Type help for the commands.");
        string line;
        while (!host.Ended && (line = Console.ReadLine()) != null)
        {
            // quit is checked here because Run has no case for it and would report it as an
            // unknown command.
            if (line.Trim() == "quit") break;
            // Write rather than WriteLine, since every text Run returns is either empty or already
            // ends in a newline.
            Console.Write(host.Run(line));
        }
    }
}
