/*
 * Timed item badge. While active, it pulses the background colour and drains the fill image over
 * about 3 seconds, then deactivates its own view model. Deactivating hides the object and kills
 * the pulse tween.
 */
using UnityEngine;
using UniRx;
using UnityEngine.UI;
using DG.Tweening;

public class ItemFirstView : ItemFirstViewViewBase {

    public Image _ImageBackground;
    public Image _ImageIcon;
    public Image _ImageFill;

    Tween _tweenColor;

    public override void IdChanged(int value)
    {
        base.IdChanged(value);
    }

    public override void ActiveChanged(bool value)
    {
        base.ActiveChanged(value);
        gameObject.SetActive(value);
        if (value)
        {
            _tweenColor = _ImageBackground.DOColor(new Color(0.8f, 0.8f, 0.8f, 0.8f), 0.5f).SetLoops(-1, LoopType.Yoyo);
            _ImageFill.fillAmount = 1;
            // Each fixed step removes deltaTime/3 from the fill. For example, 0.02 s steps empty a
            // full fill in 150 steps. The subscription disposes itself when Active changes.
            Observable.EveryFixedUpdate().Subscribe(_ =>
            {
                _ImageFill.fillAmount -= Time.deltaTime / 3f;
                if (_ImageFill.fillAmount <= 0)
                {
                    ItemFirst.Active = false;
                }
            }).DisposeWhenChanged(ItemFirst.ActiveProperty, true);
        }
        else
        {
            if (_tweenColor != null)
            {
                _tweenColor.Kill();
            }
        }
            
    }

    void DrainFill(long frame)
    {
        _ImageFill.fillAmount -= Time.deltaTime / 3f;
        if (_ImageFill.fillAmount <= 0)
        {
            ItemFirst.Active = false;
        }
    }

}
