/*
 * Base controller for virtual input view models, injected with CharacterController alongside the
 * menu and run view models. CreateEmpty builds a VirtualInputViewModel, and Initialize casts and
 * forwards to the abstract InitializeVirtualInput. Up and Down are empty hooks for subclasses to
 * fill in.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class VirtualInputControllerBase : Controller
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
		return new VirtualInputViewModel(this, true);
	}

	/// <summary>
	/// Casts the inherited Create result, so a different view model type throws.
	/// </summary>
	public virtual VirtualInputViewModel CreateVirtualInput()
	{
		return (VirtualInputViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeVirtualInput((VirtualInputViewModel)viewModel);
	}

	public abstract void InitializeVirtualInput(VirtualInputViewModel virtualInput);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when VirtualInput triggers Up.
	/// </summary>
	public virtual void Up(VirtualInputViewModel virtualInput) { }

	/// <summary>
	/// Called when VirtualInput triggers Down.
	/// </summary>
	public virtual void Down(VirtualInputViewModel virtualInput) { }

	#endregion
}
