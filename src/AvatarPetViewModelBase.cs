/*
 * Declares one P<int> field for PetId and creates it only in Bind, after the base Bind runs, so it
 * stays null until then.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class AvatarPetViewModelBase : ViewModel {
	
	public P<int> _PetIdProperty;
	
	

		public AvatarPetViewModelBase(AvatarPetControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public AvatarPetViewModelBase() : base() {}

		public override void Bind() {
		
			base.Bind();
			
			_PetIdProperty = new P<int>(this, "PetId");
			
		}
}
