/*
 * Keeps the owned-pet set as one shared object, saved in local storage as base64 JSON. The first
 * read of Instance, under a lock, restores the saved record. If the record is absent or fails to
 * decode or validate, it starts from an empty StPets and saves it immediately. Callers change the
 * set through Data and persist it with Commit.
 */
using UnityEngine;
//===============================
public class StPetTable
{
	const string Key = "StPetTable";
	
	private static StPetTable _instance;
	private static readonly object Lock = new object();
	
	int 			_size;
	StPets			_data;
	int 			_revision;
	
	private StPetTable()
	{
	}

	public static StPets Data
	{
		get { return Instance._data; }
	}
	
	public int Revision
	{
		get { return _revision; }
		set { _revision = value; }
	}
	
	public static StPetTable Instance
	{
		get
		{
			lock (Lock) 
			{
				if (_instance != null)
				{
					return _instance;
				}
				_instance = new StPetTable();
				if(_instance.Load())
				{
					return _instance;
				}
				else
				{
					_instance.Init();
					_instance.Commit();
					return _instance;
				}
			}
		}
	}
	
	void Init()
	{
		_revision = 1;
		
		_data = new StPets();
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

	public void Commit()
	{
		// Incremented before saving, so the first save of a fresh table stores revision 2.
		_revision++;
		string content = Serialize();
		StStorageLocal.put(Key, content);
	}
	
	string Serialize()
	{
		JSONClass jsonObject = new JSONClass();
		jsonObject["Size"].AsInt = _size;
		jsonObject["Revision"].AsInt = _revision;
		jsonObject["Data"] =  _data.Serialize();
		return jsonObject.SaveToBase64();
	}
	
	bool Deserialize(JSONNode node)
	{
		if(string.IsNullOrEmpty(node["Revision"].Value))
		{
			return false;
		}
		if(string.IsNullOrEmpty(node["Size"].Value))
		{
			return false;
		}
		// An empty pet set still passes, because StPets always writes PetSelected, which gives the
		// Data object a Count of 1.
		if(node["Data"] == null || node["Data"].Count <= 0)
		{
			return false;
		}
		_size 			= node["Size"].AsInt;
		_revision		= node["Revision"].AsInt;
		_data			= new StPets(node["Data"]);
		return true;
	}
}
