/*
 * Carries one enum property, Type, and three commands, Click, Down and Up. Each command forwards
 * to the matching controller method with this view model as sender. The enum is stored in the
 * stream as its integer value and cast back on load. All four members are reported through
 * FillProperties and FillCommands.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class ButtonBarViewModel : ButtonBarViewModelBase
{
	#region Constructor
		public ButtonBarViewModel(ButtonBarControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public ButtonBarViewModel () {}
	#endregion
	
	#region Instance Properties
		public virtual P<ButtonType> TypeProperty { get { return _TypeProperty; } }
		public virtual ButtonType Type 
		{
			get { return _TypeProperty.Value; }
			set { _TypeProperty.Value = value; }
		}
	#endregion
	
	#region Commands
		public virtual CommandWithSender<ButtonBarViewModel> Click
		{
			get { return _Click; }
			set { _Click = value; }
		}
		public virtual CommandWithSender<ButtonBarViewModel> Down
		{
			get { return _Down; }
			set { _Down = value; }
		}
		public virtual CommandWithSender<ButtonBarViewModel> Up
		{
			get { return _Up; }
			set { _Up = value; }
		}
	#endregion
		
	#region Privates
		protected override void WireCommands (Controller controller) 
		{
		// A controller of another type makes this cast null, and the first command creation below
		// then throws.
		ButtonBarControllerBase _controller = controller as ButtonBarControllerBase;
		Click = new CommandWithSender<ButtonBarViewModel>(this, _controller.Click);
		Down = new CommandWithSender<ButtonBarViewModel>(this, _controller.Down);
		Up = new CommandWithSender<ButtonBarViewModel>(this, _controller.Up);
		}
	#endregion
	
	#region Serialization
		public override void Write (ISerializerStream stream)
		{
			base.Write (stream);
			// Casting to int stores the numeric value of the member, so renumbering or reordering
			// ButtonType values changes what saved data reads back as.
			stream.SerializeInt ("Type", (int)Type);
		}
		
		public override void Read (ISerializerStream stream)
		{
			base.Read (stream);
			Type = (ButtonType)stream.DeserializeInt ("Type");
		}
	#endregion
	
	#region Clean up
		public override void Unbind ()
		{
			base.Unbind ();
		}
	#endregion
	
	#region Overrides
		protected override void FillProperties (List<ViewModelPropertyInfo> list)
		{
			base.FillProperties (list);
			// The third flag is true here, as it is for the other enum-typed property in these
			// files, PriceType; the non-enum properties pass false throughout.
			list.Add (new ViewModelPropertyInfo (_TypeProperty, false, false, true, false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			list.Add (new ViewModelCommandInfo ("Click", Click) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("Down", Down) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("Up", Up) { ParameterType = typeof(void) });
		}
	#endregion
}
