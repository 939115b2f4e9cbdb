/*
 * Shows one pet as a small card with icon, name, star row, type badge, an owned or greyed tint,
 * and a podium chosen by star count. Any change of Id reruns LoadExecuted, so the card always
 * shows the current pet.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ItemPetSmallView : ItemPetSmallViewViewBase
{
    public Image _ImagePet;
    public GameObject _GridStar;
    public Image _ImagePetType;
    public Text _TextPetName;
    public Image _ImagePodium;
    public GameObject _ObjLight;
    public Sprite[] _SpritesPodium;

    /// <summary>
    /// Dimmed grey tint with partial alpha, applied to the icon when the player does not own the
    /// pet.
    /// </summary>
    static Color _ColorInActive = new Color(100 / 255f, 100 / 255f, 100 / 255f, 0.78431374f);

    private Image[] _imageStars;

    #region Bindings

    public override void IdChanged(int value)
    {
        base.IdChanged(value);
        LoadExecuted();
    }

    public override void LoadExecuted()
    {
        base.LoadExecuted();

        _imageStars = _GridStar.GetComponentsInChildren<Image>();

        PetInfo pet = PetInfoTable.Instance.Get(ItemPetSmall.Id);	
		if (pet == null) 
        {
			return;
		}		

        Sprite s = PetLoader.Instance.Get(pet.icon);
        // Keeps the icon's on-screen scale. For example, a 100-wide rect showing a 200-pixel
        // sprite gives a rate of 0.5, so a new 300x240 sprite becomes 150x120.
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

        _ImagePet.color = StPetTable.Data.HasPet(pet.id) ? Color.white : _ColorInActive;
        // Stars 1 to 5 pick podium sprites 0 to 4 with the light off. A star count of 6 or more
        // picks sprite 5 with the light on. A count of 0 or less leaves the podium as it was.
        if (pet.star < 6 && pet.star > 0)
        {
            _ObjLight.SetActive(false);
            _ImagePodium.sprite = _SpritesPodium[pet.star - 1];
        }
        else
            if (pet.star >= 6)
            {
                _ObjLight.SetActive(true);
                _ImagePodium.sprite = _SpritesPodium[5];
            }
    }

    public override void Start()
    {
        base.Start();
    }

    #endregion
}
