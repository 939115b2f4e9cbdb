using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using EngineStandIn;
using UnityEngine;
using Xunit;

/// <summary>The gameplay scene as the host shows it: the menu booted from an empty store, then taps with the seconds run after each.</summary>
public sealed class RunScreen
{
    public readonly MenuScreen Menu = new MenuScreen();
    public static NormalRunViewModel Run { get { return NormalRunView.Instance.NormalRun; } }
    public static CharacterViewModel Runner { get { return Run.Character; } }
    public static bool OnGround() { return Runner.JumpStateProperty.Value is NoJump; }

    /// <summary>Saved before the run: one of each prop, or the diamonds.</summary>
    public static void Own(params int[] props) { foreach (var id in props) StPropTable.Instance.AddProp(id, 1); StPropTable.Commit(); }
    public static void Diamonds(int n) { StUserInfoTable.Data.Diamonds = n; StUserInfoTable.Commit(); }

    /// <summary>MainMenu.ExecutePlay, then frames until the run is under way and the runner has come down on the ground.</summary>
    public string Play() { return Menu.Tap("MainMenu.ExecutePlay") + Until(() => Run.State is Running, 3) + Until(OnGround, 2); }

    /// <summary>A host line "Name.Method seconds".</summary>
    public string Tap(string line, float seconds = 1)
    {
        Assert.True(Program.Tap(line), line + ": nothing to tap");
        return Menu.Wait(seconds);
    }

    public string Wait(float seconds) { return Menu.Wait(seconds); }

    /// <summary>Frames until the condition holds (at most the seconds given); returns what was printed.</summary>
    public string Until(Func<bool> done, float seconds)
    {
        for (int i = 0; !done(); i++)
        {
            Assert.True(i < seconds / Engine.FrameStep, "not reached in " + seconds + " s");
            Engine.RunFrame();
        }
        return Menu.Wait(0);
    }

    /// <summary>Runs on with no taps: the runner is stopped at the first trap and left behind.</summary>
    public string Die() { return Until(() => Run.State is EndGame, 30); }

    /// <summary>Frames until the condition holds or the run ends, jumping each trap on the way (a tap when it is 2 units ahead).</summary>
    public string RunOn(Func<bool> done, float seconds)
    {
        string shown = "";
        for (float end = Time.time + seconds; !done() && !(Run.State is EndGame);)
            shown += TrapNear() ? Tap("VirtualInputJump.ExecuteDown", 0.1f) : Until(() => done() || Run.State is EndGame || TrapNear(), end - Time.time);
        return shown;
    }

    /// <summary>Jumps the traps and runs on until it falls into a gap.</summary>
    public string Fall() { return RunOn(() => false, 30); }

    static bool TrapNear() { return OnGround() && Objects().Any(o => o.layer == 14 && o.activeSelf && o.transform.position.x - Runner.Pos.x is > 0 and < 2); }

    /// <summary>Every top-level object of the scene (pooled objects are top-level).</summary>
    public static GameObject[] Objects()
    {
        var roots = (IList)typeof(Engine).GetField("roots", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        return roots.Cast<Transform>().Select(t => t.gameObject).ToArray();
    }

    /// <summary>The clips last played on the effect sources.</summary>
    public static string[] Heard() { return STSound.Instance.sfxAudio.Where(a => a.LastPlayed != null).Select(a => a.LastPlayed.name).ToArray(); }
}
