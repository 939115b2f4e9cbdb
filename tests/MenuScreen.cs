using System.IO;
using System.Reflection;
using EngineStandIn;
using UnityEngine;
using Xunit;

/// <summary>The main menu as the host shows it: booted from an empty store, tapped line by line.</summary>
public sealed class MenuScreen
{
    readonly StringWriter _out = new StringWriter();
    public string Booted;

    public MenuScreen() { Fresh.Store(); Boot(); }

    /// <summary>Like quitting and starting the app again on the same store.</summary>
    public string Restart() { Fresh.Restart(); Boot(); return Booted; }

    void Boot()
    {
        Engine.Out = _out;
        typeof(Program).GetField("_header", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, null); // a new process
        Program.Boot();
        Booted = Take();
        Assert.Equal(0, Engine.ErrorCount);
    }

    /// <summary>A typed line as the host takes it: a tap or the back key, then one second of frames; returns what was printed.</summary>
    public string Tap(string line)
    {
        if (line == "Escape") Engine.PressKey(KeyCode.Escape);
        else Assert.True(Program.Tap(line), line + ": nothing to tap");
        return Wait(1);
    }

    /// <summary>The player waits: frames run, nothing is tapped.</summary>
    public string Wait(float seconds)
    {
        Engine.RunSeconds(seconds);
        Program.ShowHeader();
        var printed = Take();
        Assert.True(Engine.ErrorCount == 0, printed);
        return printed;
    }

    public string Taps(params string[] lines) { string all = ""; foreach (var l in lines) all += Tap(l); return all; }

    public static bool Shown(string name) { return GameObject.Find(name) != null; }
    public static T View<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    string Take() { var s = _out.ToString(); _out.GetStringBuilder().Clear(); return s; }
}
