/*
 * Base controller for the tile map builder. CreateEmpty builds a TileMapBuilderViewModel bound to
 * this controller, Initialize casts the view model and forwards it to the abstract
 * InitializeTileMapBuilder, and Build is an empty hook that subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class TileMapBuilderControllerBase : Controller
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
		return new TileMapBuilderViewModel(this, true);
	}

	public virtual TileMapBuilderViewModel CreateTileMapBuilder()
	{
		return (TileMapBuilderViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// base.Initialize is not called, so only the typed hook runs.
		this.InitializeTileMapBuilder((TileMapBuilderViewModel)viewModel);
	}

	public abstract void InitializeTileMapBuilder(TileMapBuilderViewModel tileMapBuilder);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when TileMapBuilder triggers Build.
	/// </summary>
	public virtual void Build(TileMapBuilderViewModel tileMapBuilder) { }

	#endregion
}
