/*
 * On Yes, returns to the main menu scene when the active scene manager is the gameplay one,
 * matched by its object name. Otherwise it quits the application.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PopupExitController : PopupExitControllerBase
{
    public override void InitializePopupExit(PopupExitViewModel popupExit)
    {
    }
    
    public override void Yes(PopupExitViewModel popupExit)
    {
        base.Yes(popupExit);
        if(GameManager.ActiveSceneManager.name == "_GamePlaySceneManager")
        {
            GameManager.TransitionLevel<MainMenuSceneManager>(scenemanager => { }, "MainMenuSceneManager");
        }
        else
        {
            // Application.Quit has no effect when running inside the Unity editor.
            Application.Quit();
        }
    }
}
