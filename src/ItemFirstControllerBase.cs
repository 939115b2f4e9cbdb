/*
 * Base controller for ItemFirst view models, with access to the main menu, the run view model and
 * the NormalRunController. Initialize casts the view model and forwards it to the abstract
 * InitializeItemFirst, and Click is an empty hook to override.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class ItemFirstControllerBase : Controller
{
	#region Injections...

	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	/// <summary>
	/// Injected by type, with no name given.
	/// </summary>
	[Inject]
	public NormalRunController NormalRunController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new ItemFirstViewModel(this, true);
	}

	public virtual ItemFirstViewModel CreateItemFirst()
	{
		return (ItemFirstViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeItemFirst((ItemFirstViewModel)viewModel);
	}

	public abstract void InitializeItemFirst(ItemFirstViewModel itemFirst);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when ItemFirst triggers Click.
	/// </summary>
	public virtual void Click(ItemFirstViewModel itemFirst) { }

	#endregion
}
