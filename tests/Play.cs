using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One game, started as the example starts it, with empty PlayerPrefs of its own.</summary>
public sealed class Play : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "lander-test-" + Guid.NewGuid() + ".prefs");
    readonly Host host;

    public Play(bool touch = false, params (string key, int value)[] saved)
    {
        File.WriteAllLines(prefs, saved.Select(p => p.key + "=" + p.value));
        host = new Host(touch, prefs);
    }

    /// <summary>Types the commands in turn and returns all they printed.</summary>
    public string Do(params string[] commands) => string.Concat(commands.Select(host.Run));

    public string Screen => host.Run("show");
    public bool Ended => host.Ended;
    public static int Scene => Application.loadedLevel;
    public static GameObject Object(string name) => GameObject.Find(name);
    public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
    public static GameObject Ship => Host.Ship;

    /// <summary>From the splash through the menu into the first level of a mode, hovering on the main thruster.</summary>
    public Play Level(string mode = "Classic Lander", string button = "New Game")
    {
        Do("wait 2.1", "click " + mode, "axis Vertical 1", "click " + button, "step");
        return this;
    }

    public void Dispose() => File.Delete(prefs);
}
