/*
 * Holds the background music and sound effect switches, both on by default. Serialize and
 * Deserialize use the keys Bgm and Sfx, and a key that is missing or empty leaves the current
 * value in place.
 */
using UnityEngine;
//===============================
public class StUserSettings
{
	public StUserSettings()
	{
		Bgm = true;
		Sfx = true;
	}
	
	public StUserSettings(JSONNode node) : this()
	{
		Deserialize(node);		
	}
	//===============================
	public bool Bgm { get; set; }
	public bool Sfx { get; set; }
	//===============================
	public JSONClass Serialize()
	{
		JSONClass jsonObject			= new JSONClass();
		jsonObject["Bgm"].AsBool = Bgm;
		jsonObject["Sfx"].AsBool		= Sfx;
		return jsonObject;
	}
	
	public bool Deserialize(JSONNode node)
	{
		if(!string.IsNullOrEmpty(node["Bgm"].Value))
		{
			Bgm			= node["Bgm"].AsBool;
		}
		if(!string.IsNullOrEmpty(node["Sfx"].Value))
		{
			Sfx		= node["Sfx"].AsBool;
		}
		return true;
	}
}
