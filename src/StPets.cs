/*
 * Tracks owned pet ids and the selected pet id. The saved form keeps only PetSelected and the list
 * of ids. The per-id flag is not stored: loading sets it to true, while AddPet adds ids with
 * false.
 */
using UnityEngine;
using System.Collections.Generic;
//===============================
public class StPets
{	
	//===============================
	public Dictionary<int, bool>		Data;
	public int 						PetSelected;
	//===============================
	public StPets()
	{
		PetSelected						= 0;
		Data 							= new Dictionary<int, bool>();
	}
	public StPets(JSONNode node) : this()
	{
		Deserialize(node);		
	}
	//===============================
	public int NumPet{
		get{ return Data.Count;}
	}

	public int RandomOtherPet
	{
		// Random.Range with integers excludes the upper bound, so with 5 pet rows this returns 1
		// to 5. Nothing here excludes owned pets or PetSelected.
		get{	return (Random.Range(1, PetInfoTable.NumPet+1));}
	}
	
	public bool AddPet(int petId)
	{
		if(Data.ContainsKey(petId))
		{
			return false;
		}
		Data.Add (petId, false);
		return true;
	}
	
	public bool HasPet(int PetId)
	{
		return Data.ContainsKey(PetId);
	}
	
	public JSONClass Serialize()
	{
		JSONClass jsonObject						= new JSONClass();
		int index = 0;
		jsonObject["PetSelected"].AsInt				= PetSelected;
		foreach(KeyValuePair<int, bool> pair in Data)
		{
			jsonObject["Data"][index++].AsInt		= pair.Key;
		}
		return jsonObject;
	}
	
	public bool Deserialize(JSONNode node)
	{
		JSONNode nodeData	= node["Data"];
		Data.Clear ();
		for(int i = 0; i < nodeData.Count; i++)
		{
			Data.Add (nodeData[i].AsInt, true);
		}
		if(!string.IsNullOrEmpty(node["PetSelected"].Value))
		{
			PetSelected					= node["PetSelected"].AsInt;
		}
		return true;
	}
}
