/*
 * Popup-derived view model base whose fields carry other view models (a LabelNumberViewModel
 * score, an AvatarViewModel and an AvatarPetViewModel) and a StateEnd state, and which also
 * declares a Share command field.
 */
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public class PopupEndGameViewModelBase : PopupViewModel {
	
	public P<LabelNumberViewModel> _CurScoreProperty;
	
	public P<StateEnd> _StateProperty;
	
	public P<AvatarViewModel> _AvatarProperty;
	
	public P<AvatarPetViewModel> _AvatarPetProperty;
	
	
	

		protected CommandWithSender<PopupEndGameViewModel> _Share;

		public PopupEndGameViewModelBase(PopupEndGameControllerBase controller, bool initialize = true) : base(controller, initialize) {}

		public PopupEndGameViewModelBase() : base() {}

		public override void Bind() {
		
			// The popup base binds first, and then each of the four fields is created with this
			// instance and its own name string.
			base.Bind();
			
			_CurScoreProperty = new P<LabelNumberViewModel>(this, "CurScore");
			
			_StateProperty = new P<StateEnd>(this, "State");
			
			_AvatarProperty = new P<AvatarViewModel>(this, "Avatar");
			
			_AvatarPetProperty = new P<AvatarPetViewModel>(this, "AvatarPet");
			
		}
}
