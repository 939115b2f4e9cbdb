using UnityEngine;
using DarkTonic.MasterAudio;

// Allows the UI Framework Editor to integrate with this class
#if UNITY_EDITOR
using UnityEditor;
#endif

public class ButtonBarViewViewBase : ButtonBarViewBase
{
		
		
	#region View Properties

	#region Bind Click

	/// <summary>
	/// Whether to bind the method to the command' Click when the view is connected
	/// to its view model. Disable if manually binding or binding elsewhere.
	/// </summary>
	[HideInInspector]
	[UFToggleGroup("Click")]
	public bool _BindClick = true;
	 
	#endregion

	#region Bind Down

	/// <summary>
	/// Whether to bind the method to the command' Down when the view is connected
	/// to its view model. Disable if manually binding or binding elsewhere.
	/// </summary>
	[HideInInspector]
	[UFToggleGroup("Down")]
	public bool _BindDown = true;
	 
	#endregion

	#region Bind Up

	/// <summary>
	/// Whether to bind the method to the command' Up when the view is connected
	/// to its view model. Disable if manually binding or binding elsewhere.
	/// </summary>
	[HideInInspector]
	[UFToggleGroup("Up")]
	public bool _BindUp = true;
	 
	#endregion

	#endregion
	

	public ButtonBarViewViewBase()
	{
	}

	#region Model Creation

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ButtonBarController>());
	}

	#endregion

	#region Event Handling Methods

		
	#region On Click

	/// <summary>
	/// Called from the view model when the event Click is executed
	/// </summary>
	public virtual void ClickExecuted()
	{
	}

	#endregion
		
	#region On Down

	/// <summary>
	/// Called from the view model when the event Down is executed
	/// </summary>
	public virtual void DownExecuted()
	{
	}

	#endregion
		
	#region On Up

	/// <summary>
	/// Called from the view model when the event Up is executed
	/// </summary>
	public virtual void UpExecuted()
	{
	}

	#endregion
		
		
	#endregion
	#region Binding

		
		
		
	public override void Bind()
	{
		base.Bind();

		if (_BindClick)
		{
			ViewBindings.BindCommandExecuted(this,ButtonBar.Click, ClickExecuted);
		}

		if (_BindDown)
		{
			ViewBindings.BindCommandExecuted(this,ButtonBar.Down, DownExecuted);
		}

		if (_BindUp)
		{
			ViewBindings.BindCommandExecuted(this,ButtonBar.Up, UpExecuted);
		}
	}

	#endregion
}
