/*
 * Base controller for magnet view models, injected with the CharacterController. CreateEmpty
 * builds a MagnetViewModel bound to this controller, and Initialize casts and forwards to the
 * abstract InitializeMagnet.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class MagnetControllerBase : Controller
{
	#region Injections...

	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	[Inject]
	public CharacterController CharacterController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new MagnetViewModel(this, true);
	}

	public virtual MagnetViewModel CreateMagnet()
	{
		return (MagnetViewModel)Create();
	}

	/// <summary>
	/// Only the typed hook runs, because base.Initialize is not called.
	/// </summary>
	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeMagnet((MagnetViewModel)viewModel);
	}

	public abstract void InitializeMagnet(MagnetViewModel magnet);

	#endregion
}
