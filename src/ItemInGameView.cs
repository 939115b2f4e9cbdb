/*
 * In-game item slot. Active shows or hides the slot, and an id of 1 or more loads the matching
 * icon from Resources/Icon via the item table, while lower ids hide the icon. While the item is in
 * use, the icon fades to 40% alpha and back in an endless loop.
 */
using UnityEngine;
using UniRx;
using UnityEngine.UI;
using DG.Tweening;
public class ItemInGameView : ItemInGameViewViewBase {
    public Image _ImageIcon;

    Tween _tweenColor;

    public override void ActiveChanged(bool value)
    {
        base.ActiveChanged(value);
        gameObject.SetActive(value);
    }

    public override void IdChanged(int value)
    {
        base.IdChanged(value);
        if (value < 1)
        {
            _ImageIcon.gameObject.SetActive(false);
            return;
        }
        var item = ItemInfoTable.Instance.Get(value);
        if (item == null)
        {
            return;
        }
        _ImageIcon.gameObject.SetActive(true);
        _ImageIcon.sprite = Resources.Load<Sprite>("Icon/" + item.icon);
    }

    public override void IsUsingChanged(bool value)
    {
        base.IsUsingChanged(value);
        if (value)
        {
            _tweenColor=_ImageIcon.DOColor(new Color(1f, 1f, 1f, 0.4f), 0.5f).SetLoops(-1, LoopType.Yoyo);
        }
        else
        {
            // Colour is reset to white only when a tween was created, so a stopped pulse never
            // leaves the icon semi-transparent.
            if (_tweenColor != null) {
                _tweenColor.Kill();
                _ImageIcon.color = Color.white;
            }
        }
    }

}
