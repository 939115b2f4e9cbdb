/*
 * Shop row for a normal prop. On Start it copies the prop's stored number from the prop table into
 * NumRemain, and price, price type and count changes then update the price text, the currency icon
 * and the owned-count badge.
 */
using UnityEngine;
using UniRx;
using UnityEngine.UI;
using System.Globalization;

public class ItemNormalView : ItemNormalViewViewBase
{
    public Image _ImageIcon;

    public Image _ImagePriceIcon;
    public Text _TextPrice;


    public Sprite _SpriteDiamond;
    public Sprite _SpriteGoldCoin;

    public GameObject _ObjNumHave;
    public Text _TextNumHave;
    public override void LoadExecuted()
    {
        base.LoadExecuted();
        var item = StPropTable.Instance.GetProp(ItemNormal.Id);
        if (item == null)
        {
            return;
        }
        ItemNormal.NumRemain = item.Number;
    }

    public override void PriceChanged(int value)
{
    base.PriceChanged(value);
        _TextPrice.text = value.ToString(CultureInfo.InvariantCulture);
}

public override void PriceTypeChanged(PriceType value)
    {
    base.PriceTypeChanged(value);
        // Only diamonds and coins have icons; any other price type keeps the current sprite.
        switch (value)
        {
            case PriceType.Diamonds:
                _ImagePriceIcon.sprite = _SpriteDiamond;
                 break;
            case PriceType.Coins:
                _ImagePriceIcon.sprite = _SpriteGoldCoin;
                break;
        }
    }
public override void NumRemainChanged(int value)
{
    base.NumRemainChanged(value);
        // The owned-count badge shows only for counts above zero. At zero, the old text stays in
        // place but is hidden.
        _ObjNumHave.SetActive(value>0);
        if (value > 0)
        {
            _TextNumHave.text = value.ToString(CultureInfo.InvariantCulture);
        }
}


    public override void Start()
    {
        base.Start();
        LoadExecuted();
    }
}
