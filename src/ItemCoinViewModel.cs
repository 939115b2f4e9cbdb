/*
 * Holds a coin count and a price as two observable integers, and has no commands of its own.
 * WireCommands only forwards to the base. Write and Read store the two values after the base data
 * under the keys NumCoin and Price, and FillProperties lists both.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class ItemCoinViewModel : ItemCoinViewModelBase
{
	#region Constructor
		public ItemCoinViewModel(ItemCoinControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public ItemCoinViewModel () {}
	#endregion
	
	#region Instance Properties
		public virtual P<int> NumCoinProperty { get { return _NumCoinProperty; } }
		public virtual int NumCoin 
		{
			get { return _NumCoinProperty.Value; }
			set { _NumCoinProperty.Value = value; }
		}
		public virtual P<int> PriceProperty { get { return _PriceProperty; } }
		public virtual int Price 
		{
			get { return _PriceProperty.Value; }
			set { _PriceProperty.Value = value; }
		}
	#endregion
		
	#region Privates
		protected override void WireCommands (Controller controller) 
		{
		// Only the base wiring runs, because this class defines no commands of its own.
		base.WireCommands(controller);
		}
	#endregion
	
	#region Serialization
		public override void Write (ISerializerStream stream)
		{
			base.Write (stream);
			stream.SerializeInt ("NumCoin", NumCoin);
			stream.SerializeInt ("Price", Price);
		}
		
		public override void Read (ISerializerStream stream)
		{
			base.Read (stream);
			NumCoin = stream.DeserializeInt ("NumCoin");
			// NumCoin is read before Price, mirroring the order Write uses.
			Price = stream.DeserializeInt ("Price");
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
			list.Add (new ViewModelPropertyInfo (_NumCoinProperty, false, false, false, false));
			list.Add (new ViewModelPropertyInfo (_PriceProperty, false, false, false, false));
		}
		
		/// <summary>
		/// Adds nothing, leaving the list as the base filled it.
		/// </summary>
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
		}
	#endregion
}
