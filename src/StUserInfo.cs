//===============================
using UnityEngine;
//===============================
public class StUserInfo
{
	/// <summary>
	/// Starting wallet for a new profile: 3000 coins, 20 diamonds, 5 hearts, best score 0 and
	/// RemoveAds false. A loaded record missing any key keeps these values.
	/// </summary>
	public StUserInfo()
	{
		Coins							= 3000;
		Diamonds 						= 20;
		Hearts 							= 5;
		BestScore 						= 0;
		RemoveAds						= false;
	}
	
	public StUserInfo(JSONNode node) : this()
	{
		Deserialize(node);		
	}
	//===============================
	public int 		Hearts { get; set; }
	public int 		Coins { get; set; }
	public int 		Diamonds { get; set; }
	public int		BestScore { get; set; }
	public bool		RemoveAds { get; set; }
	//===============================
	public JSONClass Serialize()
	{
		// Writes the same keys that Deserialize reads, so the record round-trips.
		JSONClass jsonObject			= new JSONClass();		
		jsonObject["Coins"].AsInt		= Coins;
		jsonObject["Diamonds"].AsInt 	= Diamonds;
		jsonObject["Hearts"].AsInt 		= Hearts;
		jsonObject["BestScore"].AsInt 	= BestScore;
		jsonObject["RemoveAds"].AsBool	= RemoveAds;
		
		return jsonObject;
	}
	
	/// <summary>
	/// Applies each key only when it is present with a non-empty value, so a partial record mixes
	/// saved and default values. Always returns true.
	/// </summary>
	public bool Deserialize(JSONNode node)
	{
		if(!string.IsNullOrEmpty(node["Coins"].Value))
		{
			Coins			= node["Coins"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Diamonds"].Value))
		{
			Diamonds		= node["Diamonds"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Hearts"].Value))
		{
			Hearts			= node["Hearts"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["BestScore"].Value))
		{
			BestScore		= node["BestScore"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["RemoveAds"].Value))
		{	
			RemoveAds		= node["RemoveAds"].AsBool;
		}
		return true;
	}
}
