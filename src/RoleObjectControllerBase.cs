/*
 * Base controller for RoleObject view models, with access to the main menu and run view models.
 * CreateEmpty builds one bound to this controller, and Initialize casts it and forwards it to
 * InitializeRoleObject without calling base.Initialize.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class RoleObjectControllerBase : Controller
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
		return new RoleObjectViewModel(this, true);
	}

	public virtual RoleObjectViewModel CreateRoleObject()
	{
		return (RoleObjectViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		this.InitializeRoleObject((RoleObjectViewModel)viewModel);
	}

	public abstract void InitializeRoleObject(RoleObjectViewModel roleObject);

	#endregion
}
