/*
 * Base controller for pet avatar view models. CreateEmpty makes an AvatarPetViewModel bound to
 * this controller, and Initialize casts the incoming ViewModel and forwards it to the abstract
 * InitializeAvatarPet.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class AvatarPetControllerBase : Controller
{
	#region Injections...

	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	[Inject]
	public UserInfoController UserInfoController { get; set; }
	[Inject]
	public PopupEndGameController PopupEndGameController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new AvatarPetViewModel(this, true);
	}

	public virtual AvatarPetViewModel CreateAvatarPet()
	{
		return (AvatarPetViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// The cast throws InvalidCastException if any other view model type is passed.
		this.InitializeAvatarPet((AvatarPetViewModel)viewModel);
	}

	public abstract void InitializeAvatarPet(AvatarPetViewModel avatarPet);

	#endregion
}
