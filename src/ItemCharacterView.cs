/*
 * Shop card for one character. On Start it reads ownership from saved character data and, for
 * owned characters, the saved selection flag. Ownership and price type decide which of the buy,
 * redeem, upgrade, level and max-level objects show. Selection shows the selected marker, swaps
 * the background sprite and hides the light.
 */
using UnityEngine;
using UniRx;
using UnityEngine.UI;


public class ItemCharacterView : ItemCharacterViewViewBase 
{
	public Image _ImageBuy;
    public Image _ImagePriceType;
    public Image _ImageBackground;
    public Image _ImageLight;

    public GameObject _ObjSelected;

    public Sprite _SpriteCoin;
    public Sprite _SpriteDiamond;
    public Sprite _SpriteNormal;
    public Sprite _SpriteOwner;

    public GameObject _ObjBuy;
    public GameObject _ObjRedeem;
    public GameObject _ObjUpgrade;
    public GameObject _ObjMaxLvel;
    public Text _TextCurLevel;

    public override void SelectedChanged(bool value)
    {
        base.SelectedChanged(value);
        _ObjSelected.SetActive(value);
        _ImageBackground.sprite = value ? _SpriteOwner : _SpriteNormal;
        _ImageLight.gameObject.SetActive(!value);
    }
    public override void OwnerChanged(bool value)
    {
        base.OwnerChanged(value);
        
        LoadObj(ItemCharacter.PriceType);
    }

    public override void PriceTypeChanged(PriceType value)
    {
        base.PriceTypeChanged(value);
        LoadObj(value);
    }
    /// <summary>
    /// A Reedem price keeps whatever price icon was already set.
    /// </summary>
    void LoadObj(PriceType value)
    {
        switch (value)
        {
            case PriceType.Coins:
                _ImagePriceType.sprite = _SpriteCoin;
                break;
            case PriceType.Diamonds:
                _ImagePriceType.sprite = _SpriteDiamond;
                break;
            case PriceType.Reedem:

                break;
        }

        // Owned cards hide buy and redeem and show upgrade and the level text. Unowned cards show
        // buy or redeem depending on the price type, plus the max-level object.
        if (ItemCharacter.Owner)
        {
            _ObjBuy.SetActive(false);
            _ObjRedeem.SetActive(false);
        }
        else
        {
            _ObjBuy.SetActive(value != PriceType.Reedem);
            _ObjRedeem.SetActive(value == PriceType.Reedem);
        }
        _ObjUpgrade.SetActive(ItemCharacter.Owner);
        _TextCurLevel.gameObject.SetActive(ItemCharacter.Owner);
        _ObjMaxLvel.SetActive(!ItemCharacter.Owner);
    }

    public override void LoadExecuted()
    {
        base.LoadExecuted();
        // Only owned characters look up their detail row. A missing row returns early and leaves
        // Selected unchanged.
        ItemCharacter.Owner = StCharacterTable.Data.HasCharacter(ItemCharacter.Id);
        if (ItemCharacter.Owner)
        {
            var item = StCharacterDetailTable.Instance.Get(ItemCharacter.Id);
            if (item == null)
            {
                return;
            }
            ItemCharacter.Selected = item.Selected;
        }
    }

    public override void Start()
    {
        base.Start();
        ExecuteLoad();
    }
}
