/*
 * Button view for one virtual input. Down shows the pressed sprite and a half-transparent icon,
 * and Up restores both. When TimeRelease is positive, each state change restarts a timer that sets
 * the state back to None after that many milliseconds.
 */
using UnityEngine;
using UniRx;
using UnityStandardAssets.CrossPlatformInput;
using System;


public class VirtualInputView : VirtualInputViewViewBase
{
    public UnityEngine.UI.Image _ImageButton;
    public UnityEngine.UI.Image _ImageIcon;

    public Sprite _SpriteNormal;
    public Sprite _SpritePress;
    /// <summary>
    /// White with alpha 125/255, about 0.49.
    /// </summary>
    private static readonly Color ColorPress = new Color(1, 1, 1, 125 / 255f);
    IDisposable _disposableDown;
    #region implemented abstract members of VirtualInputViewViewBase

    public override void DownExecuted ()
	{
		base.DownExecuted ();
        _ImageIcon.color = ColorPress;
        _ImageButton.sprite = _SpritePress;
    }

	public override void UpExecuted ()
	{
		base.UpExecuted ();
        _ImageIcon.color = Color.white;
        _ImageButton.sprite = _SpriteNormal;
    }

    public override void StateChanged (VirtualInputState value)
    {
        base.StateChanged (value);
        if(VirtualInput.TimeRelease > 0)
        {
            // The earlier timer is disposed, so only the latest change counts. With TimeRelease
            // 300, a change 100 ms after another pushes the reset to 400 ms after the first.
            if (_disposableDown != null)
            {
                _disposableDown.Dispose();
            }
            _disposableDown = Observable.Timer(TimeSpan.FromMilliseconds(VirtualInput.TimeRelease)).Subscribe(_ =>
            {
                VirtualInput.State = VirtualInputState.None;
            });
        }
	}

	#endregion
}
