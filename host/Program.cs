// The start: does the engine's part for the game in src/ (scenes, frames, taps and the back key on stdin).
using System;
using System.Globalization;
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
            // An optional last word gives the seconds to run after the line (default 1): "VirtualInputJump.ExecuteDown 0.3", "Wait 5".
            float seconds = 1;
            int sp = line.LastIndexOf(' ');
            if (sp > 0 && float.TryParse(line.Substring(sp + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) line = line.Substring(0, sp).TrimEnd();
            else seconds = 1;
            if (line == "Escape") Engine.PressKey(KeyCode.Escape);
            else if (line != "Wait") Tap(line);
            Engine.RunSeconds(seconds);
            ShowHeader();
        }
    }

    static string _header, _score;
    // The header's numbers, and the results' score, are digit sprites: the screen's stand-in prints them when they change.
    public static void ShowHeader()
    {
        var end = UnityEngine.Object.FindObjectOfType<PopupEndGameView>();
        string score = end == null || end.PopupEndGame.CurScore == null ? _score : "Score: " + end.PopupEndGame.CurScore.Number;
        if (score != _score) Engine.Out.WriteLine(_score = score);
        var view = UserInfoView.Instance;
        if (view == null || view.UserInfo == null || view.UserInfo.Hearts == null) return;
        var info = view.UserInfo;
        string header = "Header: " + info.Hearts.Number + " hearts, " + info.Coins.Number + " coins, " + info.Diamonds.Number + " diamonds"
            + ", character " + info.Avatar.ChacacterId + ", pet " + info.AvatarPet.PetId;
        if (header != _header) Engine.Out.WriteLine(_header = header);
    }

    // Registers the scenes, loads the main menu as Unity starts a game, and runs a few frames.
    public static void Boot()
    {
        Engine.RegisterScene(MainMenuScene.Name, MainMenuScene.Build);
        Engine.RegisterScene(MainMenuScene.GamePlayName, GamePlayScene.Build);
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
