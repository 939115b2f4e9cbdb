/*
 * Keeps one shared StUserSettings, saved in local storage as base64 JSON under the _data key.
 * Instance is private, so outside code works through the static Data and Commit. Whichever of
 * these runs first, under a lock, restores the saved record or starts defaults and saves them.
 */
using UnityEngine;
//===============================
public class StUserSettingsTable
{
	const string Key = "StUserSettingsTable";
	
	private static StUserSettingsTable _instance;
	private static readonly object Lock = new object();
	
	StUserSettings 				_data { get; set; }
	
	int 						_revision;
	
	private StUserSettingsTable()
	{
	}
	
	public static StUserSettings Data
	{
		get 
		{ 
			return Instance._data; 
		}
	}
	
	public int Revision
	{
		get { return _revision; }
		set     { 
			_revision = value;
			// Saves at once, and Commit then adds one, so setting 5 stores 6.
			Commit ();
		}
	}
	
	private static StUserSettingsTable Instance
	{
		get
		{
			lock (Lock) 
			{
				if (_instance != null)
				{
					return _instance;
				}
				_instance = new StUserSettingsTable();
				if(_instance.Load())
				{
					return _instance;
				}
				else
				{
					_instance.Init();
					// Re-enters Instance on the same thread; the lock allows this, and _instance
					// is already set.
					Commit();
					return _instance;
				}
			}
		}
	}
	
	void Init()
	{
		_revision = 1;
		
		_data = new StUserSettings();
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
		jsonObject["_data"] =  _data.Serialize();
		return jsonObject.SaveToBase64();
	}
	
	bool Deserialize(JSONNode node)
	{
		if(string.IsNullOrEmpty(node["Revision"].Value))
		{
			return false;
		}
		// A missing _data key means no usable save, and Init then restores both switches to on.
		if(node["_data"] == null)
		{
			return false;
		}
		_revision		= node["Revision"].AsInt;
		_data			= new StUserSettings(node["_data"]);
		return true;
	}
}
