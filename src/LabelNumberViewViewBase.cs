using UnityEngine;
using System;
using DarkTonic.MasterAudio;

// Allows the UI Framework Editor to integrate with this class
#if UNITY_EDITOR
using UnityEditor;
#endif

public class LabelNumberViewViewBase : LabelNumberViewBase
{
		
		
	#region View Properties

	#region Bind Number

	/// <summary>
	/// Whether to bind the method to the property Number when the view is connected
	/// to its view model. Disable if manually binding or binding elsewhere.
	/// </summary>
	[HideInInspector]
	[UFRequireInstanceMethod("NumberChanged")]
	[UFToggleGroup("Number")]
	public bool _BindNumber = true;
	 
	#endregion

	#region Bind Alpha

	/// <summary>
	/// Whether to bind the method to the property Alpha when the view is connected
	/// to its view model. Disable if manually binding or binding elsewhere.
	/// </summary>
	[HideInInspector]
	[UFRequireInstanceMethod("AlphaChanged")]
	[UFToggleGroup("Alpha")]
	public bool _BindAlpha = true;
	 
	#endregion

	#endregion
	

	public LabelNumberViewViewBase()
	{
	}

	#region Model Creation

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<LabelNumberController>());
	}

	#endregion

	#region Event Handling Methods

		
	#region On Number Changed

	/// <summary>
	/// Called from the view model when the property Number has been changed
	/// </summary>
	public virtual void NumberChanged(String value)
	{
	}

	#endregion
		
	#region On Alpha Changed

	/// <summary>
	/// Called from the view model when the property Alpha has been changed
	/// </summary>
	public virtual void AlphaChanged(float value)
	{
	}

	#endregion
		
		
	#endregion
	#region Binding

		
		
		
	public override void Bind()
	{
		base.Bind();

		if (_BindNumber)
		{
			ViewBindings.BindProperty<String>(this, LabelNumber._NumberProperty, NumberChanged, true);
		}

		if (_BindAlpha)
		{
			ViewBindings.BindProperty<float>(this, LabelNumber._AlphaProperty, AlphaChanged, true);
		}
	}

	#endregion
}
