using UnityEngine;
using DarkTonic.MasterAudio;

// Allows the UI Framework Editor to integrate with this class
#if UNITY_EDITOR
using UnityEditor;
#endif

public class MainMenuViewViewBase : MainMenuViewBase
{
		
		

	public MainMenuViewViewBase()
	{
	}

	#region Model Creation

	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<MainMenuController>());
	}

	#endregion

	#region Binding

		
		
		
	public override void Bind()
	{
		base.Bind();

	}

	#endregion
}
