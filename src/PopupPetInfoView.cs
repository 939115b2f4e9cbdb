/*
 * Fills and opens the pet details popup through a static entry point. Show works only after
 * ActiveChanged has stored a view as Instance. It writes the owner flag, title and pet id into the
 * bound popup model, fills the widgets from the pet table row, and then asks the popup manager to
 * open the PetInfo popup. The owner flag switches between the owned and not-owned object groups.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class PopupPetInfoView : PopupPetInfoViewViewBase
{
	public Text _TexTitle;
    public Image _ImagePet;
    public GameObject _GridStar;
    public Image _ImagePetType;
    public Text _TextPetName;
    public Text _TextDecs;

    Image[] _imageStars;
	public GameObject _ObjOwner;
    public GameObject _ObjUnOwner;

    public static PopupPetInfoView Instance;
	#region implemented abstract members of PopupPetInfoViewViewBase

	public override void OwnerChanged (bool value)
	{
		base.OwnerChanged (value);
        _ObjOwner.SetActive(value);
        _ObjUnOwner.SetActive(!value);
	}

	public override void ActiveChanged (bool value)
	{
		base.ActiveChanged (value);
        // The first call stores this view, whether the popup is turning on or off; later calls
        // keep that first instance.
        if(Instance != null)
        {
            return;
        }
        Instance = this;
	}

	public override void IdChanged (int value)
	{
		base.IdChanged (value);
	}

	public override void TitleChanged (string value)
	{
		base.TitleChanged (value);
		_TexTitle.text = value;
	}

    #endregion

    public static void Show(bool owner, int petId, string title)
    {
        // Until some view has gone through ActiveChanged, Show does nothing and the popup is not
        // opened.
        if(Instance == null)
        {
            return;
        }
		Instance.PopupPetInfo.Owner = owner;
		Instance.PopupPetInfo.Title = title;
        Instance.PopupPetInfo.Id = petId;
        Instance.LoadInfo();
        PopupManagerView.OpenPopup(PopupType.PetInfo);
    }

    void LoadInfo()
    {
        _imageStars = _GridStar.GetComponentsInChildren<Image>();
        var data = PetInfoTable.Instance.Get(PopupPetInfo.Id);
        // With no table row for the id, the widgets keep whatever the previous pet left in them.
        if(data == null)
        {
            return;
        }
        var sprite = PetLoader.Instance.Get(data.icon);
        // The scale comes from the sprite currently shown. If the image is 200 wide and its sprite
        // 100 wide, scale is 2, so a 150x120 sprite is sized 300x240.
        float scale = _ImagePet.rectTransform.GetWidth() / _ImagePet.sprite.rect.width;
        _ImagePet.rectTransform.SetWidth(sprite.rect.width * scale);
        _ImagePet.rectTransform.SetHeight(sprite.rect.height * scale);
        _ImagePet.sprite = sprite;
        _TextPetName.text = data.name;

        for (int i=0;i<_imageStars.Length;++i)
        {
            // Star i is shown while star > i, so a star value of 3 with five star images shows the
            // first three.
            _imageStars[i].gameObject.SetActive(data.star > i);            
        }
        _ImagePetType.gameObject.SetActive(data.type > 0);
        _TextDecs.text = data.Desc;
    }
}
