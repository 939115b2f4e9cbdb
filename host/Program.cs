// The start: does the engine's part for the game in src/ (scenes, frames, taps and the back key on stdin).
using System;
using System.Reflection;
using EngineStandIn;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Boot();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0) continue;
            if (line == "Escape") Engine.PressKey(KeyCode.Escape);
            else Tap(line);
            Engine.RunSeconds(1);
            ShowHeader();
        }
    }

    static string _header;
    // The header's numbers are digit sprites: the screen's stand-in prints them when they change.
    public static void ShowHeader()
    {
        var view = UserInfoView.Instance;
        if (view == null || view.UserInfo == null || view.UserInfo.Hearts == null) return;
        var info = view.UserInfo;
        string header = "Header: " + info.Hearts.Number + " hearts, " + info.Coins.Number + " coins, " + info.Diamonds.Number + " diamonds";
        if (header != _header) Engine.Out.WriteLine(_header = header);
    }

    // Registers the scenes, loads the main menu as Unity starts a game, and runs a few frames.
    public static void Boot()
    {
        Engine.RegisterScene(MainMenuScene.Name, MainMenuScene.Build);
        GameManager.TransitionLevel<MainMenuSceneManager>(null, MainMenuScene.Name);
        Engine.RunFrames(10);
        ShowHeader();
    }

    // "Name.Method": calls the public parameterless method Method on a component of the active object Name.
    public static bool Tap(string line)
    {
        int dot = line.LastIndexOf('.');
        var go = dot > 0 ? GameObject.Find(line.Substring(0, dot)) : null;
        if (go != null)
            foreach (var c in go.GetComponents<Component>())
            {
                var m = c.GetType().GetMethod(line.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
                if (m == null) continue;
                try { m.Invoke(c, null); }
                catch (TargetInvocationException e)
                {
                    Engine.ErrorCount++;
                    Engine.Out.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (in tap " + line + ")");
                }
                return true;
            }
        Engine.Out.WriteLine(line + ": nothing to tap");
        return false;
    }
}
