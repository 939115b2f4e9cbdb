/*
 * Moves a caret along a track to mirror a scrollbar value, then fades it out. Each value change
 * kills the running tweens and the pending hide timer, restores full opacity, and tweens the caret
 * to its new spot. One second after the caret arrives, it fades to transparent over 0.4 s. The
 * track length Max-Min is read once, in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using UniRx;

public class ScrollBarVirtualView : ScrollBarVirtualViewViewBase
{
	public Transform _TransCaret;
	public Scrollbar _Scrollbar;
    public Image _ImageCaret;
	float _total;
    DG.Tweening.Tween _tweenPos;
    DG.Tweening.Tween _tweenHide;
    IDisposable _disposable;

    #region implemented abstract members of ScrollBarVirtualViewViewBase

    public override void Start()
    {
        base.Start();
        _total = ScrollBarVirtual.Max - ScrollBarVirtual.Min;
    }
	public void OnChangeCaretValue()
	{
        if(_tweenPos != null)
        {
            _tweenPos.Kill();
        }
        if (_tweenHide != null)
        {
            _tweenHide.Kill();
        }
        if (_disposable != null)
        {
            _disposable.Dispose();
        }
        _ImageCaret.color = Color.white;
        if (ScrollBarVirtual.Type == ScrollType.Vertical)
		{
			// Vertically, value 0 puts the caret at Max and value 1 at Min; the horizontal branch
			// runs the other way. The time is 0.005 s per unit moved, so 200 units take 1 s.
			var y = ScrollBarVirtual.Max - _Scrollbar.value * _total;
			float time = Mathf.Abs(y - _TransCaret.localPosition.y)/10f * 0.05f;

            _tweenPos = _TransCaret.DOLocalMoveY(y, time).OnComplete(MoveComplete);
		}
		else
		{
			float x = ScrollBarVirtual.Max - (1 - _Scrollbar.value) * _total;
			float time = Mathf.Abs(x - _TransCaret.localPosition.x) / 10f * 0.05f;
            _tweenPos = _TransCaret.DOLocalMoveX(x, time).OnComplete(MoveComplete);
		}
	}

    void MoveComplete()
    {
        _disposable = Observable.Timer(TimeSpan.FromSeconds(1)).Subscribe(HideCaret);
    }

    void HideCaret(long tick)
    {
       _tweenHide = _ImageCaret.DOColor(new Color(1f,1f,1f,0f), 0.4f);
    }

	#endregion
}
