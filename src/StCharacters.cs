/*
 * Tracks owned character ids, each with a selected flag. AddCharacter refuses a repeated id;
 * otherwise it first creates and commits a StCharacterDetail record, then records the id here.
 * Serialize writes only the ids, as an array under Data, and Deserialize reads each one back.
 */
using UnityEngine;
using System.Collections.Generic;
//===============================
public class StCharacters
{	
	//===============================
	public Dictionary<int, bool>		Data;
	//===============================
	public StCharacters()
	{
		Data = new Dictionary<int, bool>();
	}
	public StCharacters(JSONNode node) : this()
	{
		Deserialize(node);		
	}
	//===============================
	public bool AddCharacter(int characterId, bool selected)
	{
		if(Data.ContainsKey(characterId))
		{
			return false;
		}
		
		StCharacterDetail characterDetail = new StCharacterDetail();
		characterDetail.Id = characterId;
		characterDetail.Selected = selected;
		StCharacterDetailTable.Instance.Add(characterDetail);
		StCharacterDetailTable.Commit ();
		
		Data.Add (characterId, selected);
		return true;
	}
	
	public bool HasCharacter(int characterId)
	{
		return Data.ContainsKey(characterId);
	}
	
	public JSONClass Serialize()
	{
		JSONClass jsonObject						= new JSONClass();
		int index = 0;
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
			// Every loaded id gets true, whatever flag it had when saved. Add throws if the saved
			// array repeats an id.
			Data.Add (nodeData[i].AsInt, true);
		}
		return true;
	}
}
