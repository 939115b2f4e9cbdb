/*
 * Main menu view that starts the menu background music when it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class MainMenuView : MainMenuViewViewBase
{
    public override void Start()
    {
        base.Start();
        STSound.Instance.PlayBackgroundMenu();
    }
}
