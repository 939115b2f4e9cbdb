/*
 * Yes/no dialog that shows a title and text, closes itself, then calls EventOk or EventCancel.
 * Instance becomes this view when Init changes. Open shows the dialog by making its type the
 * parent manager's active popup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class PopupAskingView : PopupAskingViewViewBase
{
    public delegate void OnCancel();

    public delegate void OnOk();

    #region Events
    public OnCancel EventCancel;
    public OnOk EventOk;
    #endregion

    public Text _TextTitle;
    public Text _TextContent;

    public static PopupAskingView Instance;

    #region Bindings

    public override void InitChanged(bool value)
    {
        base.InitChanged(value);
        Instance = this;
    }

    public override void TitleChanged(string value)
    {
        base.TitleChanged(value);
        _TextTitle.text = value;
    }

    public override void TextChanged(string value)
    {
        base.TextChanged(value);
        _TextContent.text = value;
    }

    public override void CancelExecuted()
    {
        base.CancelExecuted();
        // The popup closes before the callback runs, so a callback may open it again. A null
        // callback just closes the popup.
        ExecuteClose();

        if (EventCancel == null)
        {
            return;
        }
        EventCancel.Invoke();
    }

    public override void OkExecuted()
    {
        base.OkExecuted();
        ExecuteClose();

        if (EventOk == null)
        {
            return;
        }
        EventOk.Invoke();
    }

    public void Open()
    {
        PopupAsking.ParentPopupManager.PopupActive = Popup.Type;
    }

    #endregion
}
