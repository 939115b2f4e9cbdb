/*
 * Base controller for background view models. It pairs CreateEmpty, which builds a
 * BackgroundViewModel bound to this controller, with a typed Initialize that forwards to the
 * abstract InitializeBackground.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class BackgroundControllerBase : Controller
{
	#region Injections...

	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new BackgroundViewModel(this, true);
	}

	public virtual BackgroundViewModel CreateBackground()
	{
		return (BackgroundViewModel)Create();
	}

	/// <summary>
	/// Does not call base.Initialize, so only the typed hook runs.
	/// </summary>
	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeBackground((BackgroundViewModel)viewModel);
	}

	public abstract void InitializeBackground(BackgroundViewModel background);

	#endregion
}
