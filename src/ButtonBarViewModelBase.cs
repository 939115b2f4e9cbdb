/*
 * Base view model for a button bar, holding one ButtonType property and click, down and up command
 * fields whose sender type is ButtonBarViewModel; Bind creates the property object after the base
 * binding has run.
 */
using System;

[DiagramInfo("AnimeRun2")]
public class ButtonBarViewModelBase : ViewModel
{
	#region  property
	public P<ButtonType> _TypeProperty;
	#endregion
	#region  commands
	protected CommandWithSender<ButtonBarViewModel> _Click;
	protected CommandWithSender<ButtonBarViewModel> _Down;
	protected CommandWithSender<ButtonBarViewModel> _Up;
	#endregion

	#region  constructors
	/// <summary>
	/// Passes the controller and the initialize flag straight to the base ViewModel constructor.
	/// </summary>
	public ButtonBarViewModelBase(ButtonBarControllerBase controller, bool initialize = true)
		: base(controller, initialize)
	{
	}

	public ButtonBarViewModelBase() :
		base()
	{
	}

	#endregion

	#region Methods

	/// <summary>
	/// Binds this instance.
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		_TypeProperty = new P<ButtonType>(this, "Type");
	}
	#endregion
}
