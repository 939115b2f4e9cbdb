/*
 * Keeps the player's props as a shared map from id to StProp, saved in local storage as base64
 * JSON. The first read of Instance, under a lock, restores the saved record or starts an empty map
 * and saves it. AddProp and UseProp change only memory; a later Commit, or setting Revision,
 * writes the map to storage.
 */
using UnityEngine;
using System.Collections.Generic;
//===============================
public class StPropTable
{
	const string Key = "StPropTable";
	
	private static StPropTable _instance;
	private static readonly object Lock = new object();
	
	Dictionary<int, StProp>		_data;
	int 						_revision;
	
	private StPropTable()
	{
	}
	
	public static Dictionary<int, StProp> Data
	{
		get 
		{ return Instance._data; }
	}
	
	public int Revision
	{
		get { return _revision; }
		set     { 
			_revision = value;
			Commit ();
		}
	}
	
	public static StPropTable Instance
	{
		get
		{
			lock (Lock) 
			{
				if (_instance != null)
				{
					return _instance;
				}
				_instance = new StPropTable();
				if(_instance.Load())
				{
					return _instance;
				}
				else
				{
					_instance.Init();
					// Commit goes back through Instance. The lock is re-entrant on the same thread
					// and _instance is already set, so that call gets this new table.
					Commit();
					return _instance;
				}
			}
		}
	}
	
	void Init()
	{
		_revision = 1;
		
		_data = new Dictionary<int, StProp>();
	}
	
	bool Load()
	{
		string content = StStorageLocal.get(Key);
		if(string.IsNullOrEmpty(content))
		{
			return false;
		}
		// A record that does not decode counts as no save, and the caller starts afresh.
		try
		{
			JSONNode jsonObject = JSONNode.LoadFromBase64(content);
			return Deserialize(jsonObject);
		}
		catch (System.Exception)
		{
			return false;
		}
	}
	
	public static void Commit()
	{
		Instance._revision++;
		string content = Instance.Serialize();
		StStorageLocal.put(Key, content);
	}
	
	string Serialize()
	{
		JSONClass jsonObject = new JSONClass();
		jsonObject["Revision"].AsInt = _revision;
		int index = 0;
		foreach (KeyValuePair<int, StProp> pair in Data)
		{
			jsonObject["Data"][index++] =  pair.Value.Serialize();
		}
		return jsonObject.SaveToBase64();
	}
	
	bool Deserialize(JSONNode node)
	{
		if(string.IsNullOrEmpty(node["Revision"].Value))
		{
			return false;
		}
		// An empty map serializes with no Data key, so it is rejected here and Init rebuilds the
		// same empty map.
		if(node["Data"] == null)
		{
			return false;
		}
		_revision		= node["Revision"].AsInt;
		JSONNode dataNode = node["Data"];
		_data = new Dictionary<int, StProp>();
		for(int i = 0; i < dataNode.Count; i++)
		{
			StProp prop = new StProp(dataNode[i]);
			// Data resolves through Instance, which already holds this object during its first
			// load. A repeated id throws, and Load then treats the record as no save.
			Data.Add(prop.Id, prop);
		}
		return true;
	}
	
	public bool HasProp(int id)
	{
		return Data.ContainsKey(id);
	}
	
	public void AddProp(int id, int number)
	{
		StProp prop;
		if(Data.TryGetValue(id, out prop))
		{
			// Counts accumulate: AddProp(7, 3) called twice leaves prop 7 with Number 6.
			prop.Number += number;
		}
		else
		{
			prop = new StProp(){Id = id, Number = number};
			_data.Add(prop.Id, prop);
		}
	}
	
	public bool UseProp(int id)
	{
		// Returns false, changing nothing, when the prop is absent or its Number is already 0 or
		// below.
		StProp prop = GetProp(id);
		if(prop != null && prop.Number > 0)
		{
			prop.Number--;
			return true;
		}
		return false;
	}
	
	public StProp GetProp(int id)
	{
		StProp prop;
		return Data.TryGetValue(id, out prop)? prop: null;
	}
}
