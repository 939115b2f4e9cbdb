/*
 * Holds the saved state of one character. The parameterless constructor sets starting values
 * (Magnet 5, WingCoins 50, Gaint 5, Rush 1, Pedal 1, not selected). The JSON constructor starts
 * from those values and lets Deserialize overwrite them. Serialize writes the same eight keys that
 * Deserialize reads, so a record round-trips.
 */
using UnityEngine;
//===============================
public class StCharacterDetail
{	
	//===============================
	public int				Id;
	public int				Exp;
	public int				Magnet;
	public int				WingCoins;	
	public int				Gaint;
	public int				Rush;
	public int				Pedal;
	public bool				Selected;
	//===============================
	public StCharacterDetail()
	{
		Id						= 0;
		Exp 					= 0;
		Magnet 					= 5;
		WingCoins 				= 50;
		Gaint 					= 5;
		Rush 					= 1;
		Pedal 					= 1;
		Selected				= false;
	}
	
	public StCharacterDetail(JSONNode node) : this()
	{
		Deserialize(node);
	}
	//===============================
	//Read only
	public int Level
	{
		// Fixed at 1; Exp is not consulted.
		get{return 1;}
	}
	//===============================
	public JSONClass Serialize()
	{
		JSONClass jsonObject						= new JSONClass();
		jsonObject["Id"].AsInt						= Id;
		jsonObject["Exp"].AsInt 					= Exp;
		jsonObject["Magnet"].AsInt 				= Magnet;
		jsonObject["WingCoins"].AsInt 			= WingCoins;
		jsonObject["Gaint"].AsInt			 		= Gaint;
		jsonObject["Rush"].AsInt 					= Rush;
		jsonObject["Pedal"].AsInt 				= Pedal;
		jsonObject["Selected"].AsBool				= Selected;
		return jsonObject;
	}
	
	/// <summary>
	/// Applies each key only when it is present with a non-empty value, so missing keys keep their
	/// current values. Always returns true.
	/// </summary>
	public bool Deserialize(JSONNode node)
	{
		if(!string.IsNullOrEmpty(node["Id"].Value))
		{
			Id				= node["Id"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Exp"].Value))
		{
			Exp 			= node["Exp"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Magnet"].Value))
		{
			Magnet 		= node["Magnet"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["WingCoins"].Value))
		{
			WingCoins 	= node["WingCoins"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Gaint"].Value))
		{
			Gaint 		= node["Gaint"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Rush"].Value))
		{
			Rush 			= node["Rush"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Pedal"].Value))
		{
			Pedal 		= node["Pedal"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Selected"].Value))
		{
			Selected		= node["Selected"].AsBool;
		}
		return true;
	}
}
