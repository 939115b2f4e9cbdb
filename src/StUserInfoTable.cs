/*
 * Keeps the player's wallet and profile as one shared StUserInfo, saved in local storage as base64
 * JSON. The first read of Instance, under a lock, restores the saved record or starts a default
 * profile and saves it. Every Commit bumps the revision, writes to storage, then refreshes
 * UserInfoView when one exists. CheckAndBuyItem spends currency through that same path.
 */
using UnityEngine;
//===============================
public class StUserInfoTable
{
	const string Key = "StUserInfoTable";
	
	private static StUserInfoTable _instance;
	private static readonly object Lock = new object();
	
	StUserInfo 					_data { get; set; }
	
	int 						_revision;
	
	private StUserInfoTable()
	{
	}
	
	public static StUserInfo Data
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
			Commit ();
		}
	}
	
	public static StUserInfoTable Instance
	{
		get
		{
			lock (Lock) 
			{
				if (_instance != null)
				{
					return _instance;
				}
				_instance = new StUserInfoTable();
				if(_instance.Load())
				{
					return _instance;
				}
				else
				{
					_instance.Init();
					Commit();
					return _instance;
				}
			}
		}
	}
	
	void Init()
	{
		_revision = 1;
		
		_data = new StUserInfo();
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
		// Runs after the write, so the view reloads values that are already saved.
		if (UserInfoView.Instance != null) 		UserInfoView.Instance.ExecuteLoadInfo ();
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
		if(node["_data"] == null)
		{
			return false;
		}
		_revision		= node["Revision"].AsInt;
		_data			= new StUserInfo(node["_data"]);
		return true;
	}
	
	/// <summary>
	/// Deducts and commits only when the balance covers the price. With 3000 coins, a price of 500
	/// leaves 2500 saved and returns true, while 3500 returns false and changes nothing. Price
	/// types other than Coins and Diamonds return false.
	/// </summary>
	public static bool CheckAndBuyItem(PriceType type, int price)
	{
		switch(type)
		{
		case PriceType.Coins:
			if(Data.Coins >= price)
			{
				Data.Coins -= price;
				Commit ();
				return true;
			}
			break;
		case PriceType.Diamonds:
			if(Data.Diamonds >= price)
			{
				Data.Diamonds -= price;
				Commit ();
				return true;
			}
			break;
		}
		return false;
	}
}
