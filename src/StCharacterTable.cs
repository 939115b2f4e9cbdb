/*
 * Keeps the owned-character set as one shared object, saved in local storage as base64 JSON under
 * a fixed key. The first read of Instance, under a lock, tries to restore the saved record. If
 * there is none, or it fails to decode or validate, Init builds a default set and Commit saves it
 * at once. This table writes to storage only in Commit.
 */
using UnityEngine;
//===============================
public class StCharacterTable
{
	const string Key = "StCharacterTable";
	
	private static StCharacterTable _instance;
	private static readonly object Lock = new object();
	
	int 				_size;
	StCharacters 		_data;
	int 				_revision;
	
	private StCharacterTable()
	{
	}
	
	public static StCharacters Data
	{
		get { return Instance._data; }
	}
	
	public int Revision
	{
		get { return _revision; }
		set { _revision = value; }
	}
	
	public static StCharacterTable Instance
	{
		get
		{
			lock (Lock) 
			{
				if (_instance != null)
				{
					return _instance;
				}
				_instance = new StCharacterTable();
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
	
	public void FirstRun()
	{
	}
	
	void Init()
	{
		_revision = 1;
		
		_data = new StCharacters();
		// Adding the default character also creates and commits its detail record in
		// StCharacterDetailTable.
		_data.AddCharacter(3, true);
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
		// Bumped before serializing, so a fresh table at revision 1 from Init is first saved as 2.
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
		// A set with no characters serializes to an object without a Data key, whose Count is 0.
		// Such a save is rejected, and Init rebuilds the default character.
		if(node["Data"] == null || node["Data"].Count <= 0)
		{
			return false;
		}
		_size 			= node["Size"].AsInt;
		_revision		= node["Revision"].AsInt;
		_data			= new StCharacters(node["Data"]);
		
		return true;
	}
}
