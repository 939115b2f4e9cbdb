/*
 * Represents one entry with an integer Id and an Active flag, plus a Click command that forwards
 * to the controller with this view model as sender. Both values are saved and restored under their
 * own keys after the base data. The parent link refers to a NormalRunViewModel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class ItemFirstViewModel : ItemFirstViewModelBase
{
	#region Constructor
		public ItemFirstViewModel(ItemFirstControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public ItemFirstViewModel () {}
	#endregion
	
	#region Instance Properties
		public virtual P<int> IdProperty { get { return _IdProperty; } }
		public virtual int Id 
		{
			get { return _IdProperty.Value; }
			set { _IdProperty.Value = value; }
		}
		public virtual P<bool> ActiveProperty { get { return _ActiveProperty; } }
		public virtual bool Active 
		{
			get { return _ActiveProperty.Value; }
			set { _ActiveProperty.Value = value; }
		}
	#endregion
	
	#region Commands
		/// <summary>
		/// The command object is replaced whenever WireCommands runs, and code that cached the old
		/// one keeps the earlier instance.
		/// </summary>
		public virtual CommandWithSender<ItemFirstViewModel> Click
		{
			get { return _Click; }
			set { _Click = value; }
		}
	#endregion
	
	#region Parent VMs
		private NormalRunViewModel _ParentNormalRun;
		public virtual NormalRunViewModel ParentNormalRun
		{
			get { return _ParentNormalRun; }
			set { _ParentNormalRun = value; }
		}
	#endregion
		
	#region Privates
		protected override void WireCommands (Controller controller) 
		{
		// Unlike ItemCharacter, this does not call base.WireCommands first, so only Click is set
		// here. A controller that is not an ItemFirstControllerBase makes the cast null, and the
		// next line then throws.
		ItemFirstControllerBase _controller = controller as ItemFirstControllerBase;
		Click = new CommandWithSender<ItemFirstViewModel>(this, _controller.Click);
		}
	#endregion
	
	#region Serialization
		public override void Write (ISerializerStream stream)
		{
			base.Write (stream);
			stream.SerializeInt ("Id", Id);
			stream.SerializeBool ("Active", Active);
		}
		
		public override void Read (ISerializerStream stream)
		{
			base.Read (stream);
			Id = stream.DeserializeInt ("Id");
			Active = stream.DeserializeBool ("Active");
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
			list.Add (new ViewModelPropertyInfo (_IdProperty, false, false, false, false));
			// Id is listed before Active, the same order Write and Read use.
			list.Add (new ViewModelPropertyInfo (_ActiveProperty, false, false, false, false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			list.Add (new ViewModelCommandInfo ("Click", Click) { ParameterType = typeof(void) });
		}
	#endregion
}
