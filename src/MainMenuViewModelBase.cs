using UniRx;
using UnityEngine;
using System.Xml.Serialization;

/// <summary>
/// Main menu view of the application.
/// </summary>
[DiagramInfo("AnimeRun2")]
public class MainMenuViewModelBase : ViewModel
{
    /// <summary>
    /// Created in Bind, so it is null before binding.
    /// </summary>
    public P<UserInfoViewModel> _UserInfoProperty;
    /// <summary>
	/// command Rating
	/// </summary>
	protected CommandWithSender<MainMenuViewModel> _Rating;
	
	/// <summary>
	/// command Play
	/// </summary>
	protected CommandWithSender<MainMenuViewModel> _Play;

	#region Constructors

	/// <summary>
	/// Construct a new MainMenuViewModelBase object
	/// </summary>
	/// <param name="controller">Controller that this ViewModel object is working with.</param>
	/// <param name="initialize">True if ViewModel and all sub-components should be initizalized, false otherwise.</param>
	public MainMenuViewModelBase(MainMenuControllerBase controller,bool initialize = true) : base(controller, initialize)
	{
		
	}

	/// <summary>
	/// Construct a new MainMenuViewModelBase object
	/// </summary>
	public MainMenuViewModelBase()
	{
		
	}
	#endregion

    public override void Bind()
    {
        base.Bind();
        // The name "UserInfo" ties this property to its bindings.
        _UserInfoProperty = new P<UserInfoViewModel>(this, "UserInfo");
    }
}
