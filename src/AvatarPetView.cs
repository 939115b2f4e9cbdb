/*
 * Shows a pet icon for a pet id. Ids below 1 hide the image, ids missing from the pet table leave
 * it unchanged, and known ids swap in the pet's sprite at the current on-screen scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class AvatarPetView : AvatarPetViewViewBase
{

    public Image _ImagePet;
    public override void PetIdChanged(int value)
    {
        base.PetIdChanged(value);
        if (value < 1)
        {
            _ImagePet.gameObject.SetActive(false);
            return;
        }
        var item = PetInfoTable.Instance.Get(value);
        if (item == null)
        {
            return;
        }
        _ImagePet.gameObject.SetActive(true);
        var newSprite = PetLoader.Instance.Get(item.icon);
        // The scale factor is the displayed width divided by the old sprite's pixel width. For
        // example, 100 units showing a 50 px sprite gives 2, so an 80x60 sprite is sized to
        // 160x120.
        var ratio = _ImagePet.rectTransform.GetWidth() / _ImagePet.sprite.rect.width;
        _ImagePet.rectTransform.SetWidth(newSprite.rect.width * ratio);
        _ImagePet.rectTransform.SetHeight(newSprite.rect.height * ratio);
        _ImagePet.sprite = newSprite;
    }
    
}
