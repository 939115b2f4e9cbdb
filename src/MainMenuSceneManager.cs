//================
using UnityEngine;
using System.Collections;
//================
public class MainMenuSceneManager : MainMenuSceneManagerBase
{	
	public override void OnLoading()
	{
		base.OnLoading ();
	}
	
	/// <summary>
	/// Ends on its first step without yielding anything, so this override does no loading work and
	/// never reports through progress.
	/// </summary>
	public override IEnumerator Load( UpdateProgressDelegate progress )
	{
		yield break;
	}
	
	public override void OnLoaded()
	{
		base.OnLoaded ();
	}

	public override void Unload()
	{
		base.Unload ();
	}

	public override void Setup ()
	{
		base.Setup ();
	}
}
