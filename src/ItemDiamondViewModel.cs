/*
 * Holds one observable integer, NumDiamond, and has no commands of its own. It is written to and
 * read from the stream under the key NumDiamond after the base data, and it is listed in
 * FillProperties; wiring and command listing pass straight to the base.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class ItemDiamondViewModel : ItemDiamondViewModelBase
{
	#region Constructor
		public ItemDiamondViewModel(ItemDiamondControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public ItemDiamondViewModel () {}
	#endregion
	
	#region Instance Properties
		public virtual P<int> NumDiamondProperty { get { return _NumDiamondProperty; } }
		public virtual int NumDiamond 
		{
			get { return _NumDiamondProperty.Value; }
			set { _NumDiamondProperty.Value = value; }
		}
	#endregion
		
	#region Privates
		protected override void WireCommands (Controller controller) 
		{
		base.WireCommands(controller);
		}
	#endregion
	
	#region Serialization
		public override void Write (ISerializerStream stream)
		{
			base.Write (stream);
			stream.SerializeInt ("NumDiamond", NumDiamond);
		}
		
		public override void Read (ISerializerStream stream)
		{
			base.Read (stream);
			// The key must match the one Write uses for the value to round-trip.
			NumDiamond = stream.DeserializeInt ("NumDiamond");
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
			list.Add (new ViewModelPropertyInfo (_NumDiamondProperty, false, false, false, false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
		}
	#endregion
}
