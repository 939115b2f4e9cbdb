/*
 * Describes one character entry: its price and the kind of that price, its name, ownership, a
 * maximum level and a selection flag, each an observable P value from the base class. Upgrade and
 * Select commands are wired to the controller after the base wiring runs. Write and Read move the
 * six values through the stream under named keys in one fixed order, converting PriceType to and
 * from an int. A single parent link refers to a PopupCharactersViewModel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class ItemCharacterViewModel : ItemCharacterViewModelBase
{
	#region Constructor
		public ItemCharacterViewModel(ItemCharacterControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public ItemCharacterViewModel () {}
	#endregion
	
	#region Instance Properties
		public virtual P<int> PriceProperty { get { return _PriceProperty; } }
		public virtual int Price 
		{
			get { return _PriceProperty.Value; }
			set { _PriceProperty.Value = value; }
		}
		public virtual P<PriceType> PriceTypeProperty { get { return _PriceTypeProperty; } }
		public virtual PriceType PriceType 
		{
			get { return _PriceTypeProperty.Value; }
			set { _PriceTypeProperty.Value = value; }
		}
		public virtual P<string> NameProperty { get { return _NameProperty; } }
		public virtual string Name 
		{
			get { return _NameProperty.Value; }
			set { _NameProperty.Value = value; }
		}
		public virtual P<bool> OwnerProperty { get { return _OwnerProperty; } }
		public virtual bool Owner 
		{
			get { return _OwnerProperty.Value; }
			set { _OwnerProperty.Value = value; }
		}
		public virtual P<int> MaxLevelProperty { get { return _MaxLevelProperty; } }
		public virtual int MaxLevel 
		{
			get { return _MaxLevelProperty.Value; }
			set { _MaxLevelProperty.Value = value; }
		}
		public virtual P<bool> SelectedProperty { get { return _SelectedProperty; } }
		public virtual bool Selected 
		{
			get { return _SelectedProperty.Value; }
			set { _SelectedProperty.Value = value; }
		}
	#endregion
	
	#region Commands
		public virtual CommandWithSender<ItemCharacterViewModel> Upgrade
		{
			get { return _Upgrade; }
			set { _Upgrade = value; }
		}
		public virtual CommandWithSender<ItemCharacterViewModel> Select
		{
			get { return _Select; }
			set { _Select = value; }
		}
	#endregion
	
	#region Parent VMs
		/// <summary>
		/// Plain field with no notification, and it stays null until something assigns it.
		/// </summary>
		private PopupCharactersViewModel _ParentPopupCharacters;
		public virtual PopupCharactersViewModel ParentPopupCharacters
		{
			get { return _ParentPopupCharacters; }
			set { _ParentPopupCharacters = value; }
		}
	#endregion
		
	#region Privates
		protected override void WireCommands (Controller controller) 
		{
		// The base wiring runs first, so any commands the base creates are set before Upgrade and
		// Select are assigned here.
		base.WireCommands(controller);
		ItemCharacterControllerBase _controller = controller as ItemCharacterControllerBase;
		// Both commands pass this view model as sender, so a controller handler receives the
		// specific item that fired.
		Upgrade = new CommandWithSender<ItemCharacterViewModel>(this, _controller.Upgrade);
		Select = new CommandWithSender<ItemCharacterViewModel>(this, _controller.Select);
		}
	#endregion
	
	#region Serialization
		public override void Write (ISerializerStream stream)
		{
			base.Write (stream);
			stream.SerializeInt ("Price", Price);
			// The this qualifier makes PriceType refer to the property rather than to the enum
			// type of the same name, and the enum is stored as its integer value.
			stream.SerializeInt ("PriceType", (int)this.PriceType);
			stream.SerializeString ("Name", Name);
			stream.SerializeBool ("Owner", Owner);
			stream.SerializeInt ("MaxLevel", MaxLevel);
			stream.SerializeBool ("Selected", Selected);
		}
		
		public override void Read (ISerializerStream stream)
		{
			base.Read (stream);
			Price = stream.DeserializeInt ("Price");
			// Here too, this. picks the property as the assignment target while the cast uses the
			// PriceType type; an int with no matching enum member is kept as it is, since the cast
			// does not check it.
			this.PriceType = (PriceType)stream.DeserializeInt ("PriceType");
			Name = stream.DeserializeString ("Name");
			Owner = stream.DeserializeBool ("Owner");
			MaxLevel = stream.DeserializeInt ("MaxLevel");
			Selected = stream.DeserializeBool ("Selected");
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
			list.Add (new ViewModelPropertyInfo (_PriceProperty, false, false, false, false));
			// As with ButtonBar's Type, the third flag is true for this enum-typed property and
			// false for the five other properties.
			list.Add (new ViewModelPropertyInfo (_PriceTypeProperty, false, false, true, false));
			list.Add (new ViewModelPropertyInfo (_NameProperty, false, false, false, false));
			list.Add (new ViewModelPropertyInfo (_OwnerProperty, false, false, false, false));
			list.Add (new ViewModelPropertyInfo (_MaxLevelProperty, false, false, false, false));
			list.Add (new ViewModelPropertyInfo (_SelectedProperty, false, false, false, false));
		}
		
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
			list.Add (new ViewModelCommandInfo ("Upgrade", Upgrade) { ParameterType = typeof(void) });
			list.Add (new ViewModelCommandInfo ("Select", Select) { ParameterType = typeof(void) });
		}
	#endregion
}
