/*
 * Shows the pressed overlay while the button is held. A down event activates _ObjPress, an up
 * event hides it, and a click adds nothing beyond the base behaviour.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ButtonBarView : ButtonBarViewViewBase 
{
    public GameObject _ObjPress;
    public override void DownExecuted()
    {
        base.DownExecuted();
        _ObjPress.SetActive(true);
    }

    public override void UpExecuted()
    {
        base.UpExecuted();
        _ObjPress.SetActive(false);
    }
    public override void ClickExecuted()
    {
        base.ClickExecuted();

    }
}
