/*
 * An id and count pair. New props start at Id 0 and Number 1. Deserialize overwrites each value
 * only when its key is non-empty, so a record missing Number loads as 1.
 */
using UnityEngine;

//===============================
public class StProp
{
	public StProp()
	{
		Id				= 0;
		Number			= 1;
	}
	
	public StProp(JSONNode node) : this()
	{
		Deserialize(node);		
	}
	
	public int 		Id { get; set; }
	public int 		Number { get; set; }
	
	public JSONClass Serialize()
	{
		JSONClass jsonObject			= new JSONClass();		
		jsonObject["Id"].AsInt			= Id;
		jsonObject["Number"].AsInt		= Number;
		
		return jsonObject;
	}
	
	public bool Deserialize(JSONNode node)
	{
		if(!string.IsNullOrEmpty(node["Id"].Value))
		{
			Id			= node["Id"].AsInt;
		}
		if(!string.IsNullOrEmpty(node["Number"].Value))
		{
			Number		= node["Number"].AsInt;
		}
		
		return true;
	}
}
