//================
[System.Serializable]
public sealed class GamePlaySceneManagerSettings 
{
	/// <summary>
	/// Public so that Unity can serialize it together with the class marked System.Serializable.
	/// </summary>
	public string[]		_Scenes;
}
