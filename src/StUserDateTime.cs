/*
 * Holds a tick count and a flag, viewable as a DateTime through DateHint. TickHint is written as a
 * decimal string and read back with long.Parse, so the full 64-bit value round-trips.
 */
using UnityEngine;
//===============================
using System;
public class StUserDateTime
{
	public StUserDateTime()
	{
		TickHint					= 0;
		IsTickHint					= false;
	}
	
	public StUserDateTime(JSONNode node) : this()
	{
		Deserialize(node);		
	}
	
	public long 	TickHint { get; set; }
	public bool 	IsTickHint { get; set; }
	public DateTime DateHint
	{
		get 
		{ 
			// A TickHint of 0 gives DateTime.MinValue; a value outside the DateTime tick range
			// throws.
			return new DateTime(TickHint); 
		}
		set 
		{
			TickHint = value.Ticks;
		}
	}
	
	public JSONClass Serialize()
	{
		JSONClass jsonObject			= new JSONClass();
		jsonObject["TickHint"]			= TickHint.ToString();
		jsonObject["IsTickHint"].AsBool	= IsTickHint;
		
		return jsonObject;
	}
	
	public bool Deserialize(JSONNode node)
	{
		if(!string.IsNullOrEmpty(node["TickHint"].Value))
		{
			TickHint			= long.Parse(node["TickHint"].Value);
		}
		if(!string.IsNullOrEmpty(node["IsTickHint"].Value))
		{
			IsTickHint			= node["IsTickHint"].AsBool;
		}
		
		return true;
	}
}
