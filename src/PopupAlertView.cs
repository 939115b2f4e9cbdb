/*
 * Shows a short toast. Alert sets the text and opens the popup through the static Instance, which
 * Awake assigns. Each activation cancels any pending tweens and timers. After 2 seconds a 2-second
 * fade toward 30% alpha starts, and at 2.5 seconds Active is cleared, which hides the object and
 * restores full colours for next time.
 */
using System;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopupAlertView : PopupAlertViewViewBase
{
    public Text _TextAlert;
    public static PopupAlertView Instance;
    public Image _ImageBackground;
    public RectTransform _RectBackground;

    static readonly Color ColorActive = new Color(1, 1, 1, 1);
    static readonly Color BgColorActive = new Color(1, 1, 1, 0.65f);
    static readonly Color ColorInActive = new Color(1, 1, 1, 0.3f);

    private Tweener _tweenerText;
    private Tweener _tweenerImage;

    private IDisposable _disposableKill;
    private IDisposable _disposableHide;

    public static void Alert(string text)
    {        
        if (Instance == null)
        {
            // Alerts raised before any popup has woken are dropped without notice.
            return;
        }
        Instance.PopupAlert.Text = text;
        Instance.ExecuteOpen();
    }

    #region Bindings
    public override void TextChanged(string value)
    {
        base.TextChanged(value);
        _TextAlert.text = value;
        // Sizes the background to the text width plus 50. For example, text 200 wide gives a
        // 250-wide background.
        _RectBackground.SetWidth(_TextAlert.preferredWidth + 50);
    }

    public override void ActiveChanged(bool value)
    {
        base.ActiveChanged(value);

        // Clearing earlier tweens and timers stops a previous alert from fading or closing a newer
        // one.
        if (_tweenerText != null)
        {
            _tweenerText.Kill();
        }

        if (_tweenerImage != null)
        {
            _tweenerImage.Kill();
        }

        if (_disposableKill != null)
        {
            _disposableKill.Dispose();
        }

        if (_disposableHide != null)
        {
            _disposableHide.Dispose();
        }

        if (value)
        {
            _TextAlert.color = ColorActive;
            _ImageBackground.color = BgColorActive;

            _disposableHide = Observable.Timer(TimeSpan.FromSeconds(2)).Subscribe((_) => { HidePopUp(); });
            _disposableKill = Observable.Timer(TimeSpan.FromSeconds(2.5)).Subscribe((_) => { HideComplete(); });
        }

        this.gameObject.SetActive(value);
        // Colours are reset after every show or hide, so a half-finished fade never carries over
        // to the next alert.
        _TextAlert.color = ColorActive;
        _ImageBackground.color = BgColorActive;
    }
    #endregion

    public void HidePopUp()
    {
        _tweenerText = _TextAlert.DOColor(ColorInActive, 2);
        _tweenerImage = _ImageBackground.DOColor(ColorInActive, 2);
    }

    public void HideComplete()
    {
        PopupAlert.Active = false;
    }

    public override void Awake()
    {
        base.Awake();
        Instance = this;
        _ImageBackground.gameObject.SetActive(true);
    }
}
