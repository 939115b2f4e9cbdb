/*
 * Shows a larger pet entry with icon, name, stars, type badge and description. When its selection
 * changes, it swaps the highlight objects and the background sprite. A new Id reloads everything
 * through LoadInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class ItemPetView : ItemPetViewViewBase
{
    public Image _ImagePet;
    public GameObject _GridStar;
    public Image _ImagePetType;
    public Text _TextPetName;
    public Text _TextDecs;
    private Image[] _imageStars;
    public GameObject _ObjSelected;
    public GameObject _ObjLightUnSelected;
    public Image _ImageBg;
    public Sprite _SpriteSelected;
    public Sprite _SpriteUnSelected;

    #region Bindings

    public override void SelectedChanged(bool value)
    {
        base.SelectedChanged(value);
        _ObjSelected.SetActive(value);
        _ObjLightUnSelected.SetActive(!value);
        _ImageBg.sprite = value ? _SpriteSelected : _SpriteUnSelected;
    }

    public override void IdChanged(int value)
    {
        base.IdChanged(value);
        LoadInfo();
    }

    #endregion

    private void LoadInfo()
    {
        // Star images are read again on every load, so the number of stars comes from whatever
        // children the grid holds.
        _imageStars = _GridStar.GetComponentsInChildren<Image>();

        PetInfo pet = PetInfoTable.Instance.Get(ItemPet.Id);
        // An unknown id leaves the previous pet's visuals in place.
        if (pet == null)
        {
            return;
        }

        Sprite s = PetLoader.Instance.Get(pet.icon);
        // Resizes the rect by the same scale the old sprite had, so an icon of a different size
        // keeps its proportions.
        var rate = _ImagePet.rectTransform.GetWidth() / _ImagePet.sprite.rect.width;
        _ImagePet.rectTransform.SetWidth(s.rect.width * rate);
        _ImagePet.rectTransform.SetHeight(s.rect.height * rate);
        _ImagePet.sprite = s;
        _TextPetName.text = pet.name;

        for (int i = 0; i < _imageStars.Length; i++)
        {
            _imageStars[i].gameObject.SetActive(pet.star > i);
        }
        _ImagePetType.gameObject.SetActive(pet.type > 0);

        _TextDecs.text = pet.Desc;
    }
}
