/*
 * Base controller for ItemInGame view models. CreateEmpty builds one bound to this controller,
 * CreateItemInGame returns the inherited Create result cast to that type, and Initialize forwards
 * to the abstract InitializeItemInGame.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class ItemInGameControllerBase : Controller
{
	#region Injections...

	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	[Inject]
	public NormalRunController NormalRunController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new ItemInGameViewModel(this, true);
	}

	public virtual ItemInGameViewModel CreateItemInGame()
	{
		return (ItemInGameViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// No base.Initialize call here, so the typed hook is the only step.
		this.InitializeItemInGame((ItemInGameViewModel)viewModel);
	}

	public abstract void InitializeItemInGame(ItemInGameViewModel itemInGame);

	#endregion
}
