/*
 * Base controller for avatar view models. CreateEmpty builds an AvatarViewModel bound to this
 * controller. CreateAvatar and Initialize cast the general ViewModel to that type, and Initialize
 * hands it to the abstract InitializeAvatar that subclasses implement. Load is an empty hook to
 * override.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class AvatarControllerBase : Controller
{
	#region Injections...

	/// <summary>
	/// Injected under the name "MainMenu", unlike the unnamed injections below.
	/// </summary>
	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	[Inject]
	public UserInfoController UserInfoController { get; set; }
	[Inject]
	public PopupUpgradeController PopupUpgradeController { get; set; }
	[Inject]
	public PopupEndGameController PopupEndGameController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new AvatarViewModel(this, true);
	}

	public virtual AvatarViewModel CreateAvatar()
	{
		return (AvatarViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeAvatar((AvatarViewModel)viewModel);
	}

	public abstract void InitializeAvatar(AvatarViewModel avatar);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when Avatar triggers Load.
	/// </summary>
	public virtual void Load(AvatarViewModel avatar) { }

	#endregion
}
