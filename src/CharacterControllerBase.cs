/*
 * Base controller for character view models. It receives the run, magnet and virtual input
 * controllers by injection, builds CharacterViewModel instances through CreateEmpty, and routes
 * Initialize through a cast to the abstract InitializeCharacter. Impulse is an empty hook for
 * subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class CharacterControllerBase : Controller
{
	#region Injections...

	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	[Inject]
	public NormalRunController NormalRunController { get; set; }
	[Inject]
	public MagnetController MagnetController { get; set; }
	[Inject]
	public VirtualInputController VirtualInputController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new CharacterViewModel(this, true);
	}

	/// <summary>
	/// Casts the result of the inherited Create, so it throws if that yields a different view model
	/// type.
	/// </summary>
	public virtual CharacterViewModel CreateCharacter()
	{
		return (CharacterViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeCharacter((CharacterViewModel)viewModel);
	}

	public abstract void InitializeCharacter(CharacterViewModel character);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when Character triggers Impulse.
	/// </summary>
	public virtual void Impulse(CharacterViewModel character) { }

	#endregion
}
