using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Base for the run itself. Every handler here is empty, so Menu, GenMap, Replay, Init, Pause, End,
/// Continue, StartOver and Revive do nothing unless a subclass overrides them.
/// </summary>
public abstract class NormalRunControllerBase : Controller
{
	#region Injections...

	/// <summary>
	/// Named injection: the "MainMenu" instance is the one shared with the other controllers that
	/// use this name.
	/// </summary>
	[Inject("MainMenu")]
	public MainMenuViewModel MainMenu { get; set; }

	/// <summary>
	/// This injects the named "NormalRun" instance, which may differ from view models made through
	/// CreateNormalRun.
	/// </summary>
	[Inject("NormalRun")]
	public NormalRunViewModel NormalRun { get; set; }

	/// <summary>
	/// This is this project's CharacterController type, not Unity's component of the same name.
	/// </summary>
	[Inject]
	public CharacterController CharacterController { get; set; }
	[Inject]
	public PopupLoadingController PopupLoadingController { get; set; }
	[Inject]
	public PopupPlayOnController PopupPlayOnController { get; set; }
	[Inject]
	public ItemFirstController ItemFirstController { get; set; }
	[Inject]
	public ItemInGameController ItemInGameController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new NormalRunViewModel(this, true);
	}

	public virtual NormalRunViewModel CreateNormalRun()
	{
		// The cast holds only while CreateEmpty returns a NormalRunViewModel.
		return (NormalRunViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Unlike the popup bases, this does not call base.Initialize, so anything
		// Controller.Initialize does is skipped.
		this.InitializeNormalRun((NormalRunViewModel)viewModel);
	}

	public abstract void InitializeNormalRun(NormalRunViewModel normalRun);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when NormalRun triggers Menu.
	/// </summary>
	public virtual void Menu(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers GenMap.
	/// </summary>
	public virtual void GenMap(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers Replay.
	/// </summary>
	public virtual void Replay(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers Init.
	/// </summary>
	public virtual void Init(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers Pause.
	/// </summary>
	public virtual void Pause(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers End.
	/// </summary>
	public virtual void End(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers Continue.
	/// </summary>
	public virtual void Continue(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers StartOver.
	/// </summary>
	public virtual void StartOver(NormalRunViewModel normalRun) { }

	/// <summary>
	/// Called when NormalRun triggers Revive.
	/// </summary>
	public virtual void Revive(NormalRunViewModel normalRun) { }

	#endregion
}
