/*
 * Extends a generated base view model with one observable integer, ChacacterId, and a Load
 * command. WireCommands binds Load to the controller's handler. Write and Read persist the integer
 * under a string key. FillProperties and FillCommands report both members in lists the base
 * builds. Three parent references point back at whichever containing view model holds this one.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class AvatarViewModel : AvatarViewModelBase
{
	#region Constructor
		public AvatarViewModel(AvatarControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public AvatarViewModel () {}
	#endregion
	
	#region Instance Properties
		/// <summary>
		/// The backing P&lt;int&gt; comes from the base class, and the plain property below only
		/// reads and writes its Value, so observers see changes made through either member.
		/// </summary>
		public virtual P<int> ChacacterIdProperty { get { return _ChacacterIdProperty; } }
		public virtual int ChacacterId 
		{
			get { return _ChacacterIdProperty.Value; }
			set { _ChacacterIdProperty.Value = value; }
		}
	#endregion
	
	#region Commands
		public virtual CommandWithSender<AvatarViewModel> Load
		{
			get { return _Load; }
			set { _Load = value; }
		}
	#endregion
	
	#region Parent VMs
		/// <summary>
		/// Parent references are plain fields, so setting one raises no change notification, unlike
		/// the P-backed properties.
		/// </summary>
		private UserInfoViewModel _ParentUserInfo;
		public virtual UserInfoViewModel ParentUserInfo
		{
			get { return _ParentUserInfo; }
			set { _ParentUserInfo = value; }
		}
		
		private PopupUpgradeViewModel _ParentPopupUpgrade;
		public virtual PopupUpgradeViewModel ParentPopupUpgrade
		{
			get { return _ParentPopupUpgrade; }
			set { _ParentPopupUpgrade = value; }
		}
		
		private PopupEndGameViewModel _ParentPopupEndGame;
		public virtual PopupEndGameViewModel ParentPopupEndGame
		{
			get { return _ParentPopupEndGame; }
			set { _ParentPopupEndGame = value; }
		}
	#endregion
		
	#region Collections
	#endregion
		
	#region Privates
		protected override void WireCommands (Controller controller) 
		{
		AvatarControllerBase _controller = controller as AvatarControllerBase;
		// The cast yields null when the controller is not an AvatarControllerBase, and reading
		// _controller.Load then throws. Load fires with this view model as the sender.
		Load = new CommandWithSender<AvatarViewModel>(this, _controller.Load);
		}
	#endregion
	
	#region Serialization
		public override void Write (ISerializerStream stream)
		{
			base.Write (stream);
			// The key must match the one Read uses, and base data goes first in both methods, so
			// they walk the stream in the same order.
			stream.SerializeInt ("ChacacterId", ChacacterId);
		}
		
		public override void Read (ISerializerStream stream)
		{
			base.Read (stream);
			ChacacterId = stream.DeserializeInt ("ChacacterId");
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
			list.Add (new ViewModelPropertyInfo (_ChacacterIdProperty, false, false, false, false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			list.Add (new ViewModelCommandInfo ("Load", Load) { ParameterType = typeof(void) });
		}
	#endregion
}
