/*
 * Holds two observable values, a float Distance and an int NumX, and has no commands of its own.
 * Both are saved and loaded under fixed string keys after the base data, and both are listed for
 * the base's property reporting.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
public class BackgroundViewModel : BackgroundViewModelBase
{
	#region Constructor
		public BackgroundViewModel(BackgroundControllerBase controller, bool initialize = true) : base(controller, initialize) {}
		public BackgroundViewModel () {}
	#endregion
	
	#region Instance Properties
		public virtual P<float> DistanceProperty { get { return _DistanceProperty; } }
		public virtual float Distance 
		{
			get { return _DistanceProperty.Value; }
			set { _DistanceProperty.Value = value; }
		}
		public virtual P<int> NumXProperty { get { return _NumXProperty; } }
		public virtual int NumX 
		{
			get { return _NumXProperty.Value; }
			set { _NumXProperty.Value = value; }
		}
	#endregion
		
	#region Privates
		/// <summary>
		/// Left empty, and unlike some sibling view models it does not call base.WireCommands, so
		/// nothing is wired here.
		/// </summary>
		protected override void WireCommands (Controller controller) 
		{
		}
	#endregion
	
	#region Serialization
		public override void Write (ISerializerStream stream)
		{
			base.Write (stream);
			// Distance is written before NumX, and Read takes them back in that same order under
			// matching keys.
			stream.SerializeFloat ("Distance", Distance);
			stream.SerializeInt ("NumX", NumX);
		}
		
		public override void Read (ISerializerStream stream)
		{
			base.Read (stream);
			Distance = stream.DeserializeFloat ("Distance");
			NumX = stream.DeserializeInt ("NumX");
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
			list.Add (new ViewModelPropertyInfo (_DistanceProperty, false, false, false, false));
			list.Add (new ViewModelPropertyInfo (_NumXProperty, false, false, false, false));
		}
		
		/// <summary>
		/// Adds no entries, so only what the base supplies is listed.
		/// </summary>
		protected override void FillCommands (List<ViewModelCommandInfo> list)
		{
			base.FillCommands (list);
		}
	#endregion
}
