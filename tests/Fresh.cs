using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EngineStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a test from an empty PlayerPrefs store and a clean engine, as a new install would.</summary>
public static class Fresh
{
    public static string Store()
    {
        string dir = Path.Combine(Path.GetTempPath(), "runner-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("PLAYERPREFS_DIR", dir);
        Restart();
        return dir;
    }

    /// <summary>Like an app restart: the engine and the game's singletons go, the store stays.</summary>
    public static void Restart()
    {
        Engine.Reset();
        foreach (var type in typeof(StUserInfoTable).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                         .Where(f => !f.IsInitOnly && !f.IsLiteral && f.FieldType == type))
                field.SetValue(null, null);
    }
}
