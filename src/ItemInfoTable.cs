using UnityEngine;
using System.Collections.Generic;

public class ItemInfoTable
{
	/// <summary>
	/// Resource path handed to StTable.ReadJson, which supplies the rows for this table.
	/// </summary>
	const string Path = "AllData/ItemInfo";

	private static ItemInfoTable _mInstance;
	private Dictionary<int, ItemInfo> _Data;
	
	
	private ItemInfoTable()
	{
		_Data = new Dictionary<int, ItemInfo>();
	}
	
	public static ItemInfoTable Instance
	{
		get
		{
			if (_mInstance != null)	return _mInstance;
			_mInstance = new ItemInfoTable();
			_mInstance.Load();
			return _mInstance;			
		}
	}

	
	private void Load()
	{
		StTable stTable = StTable.ReadJson(Path);
		if (stTable != null && stTable.Data != null)
		{
			foreach (KeyValuePair<string, JSONNode> data in stTable.Data)
			{
				var info = new ItemInfo();
				info.Load(data.Value);
				// Dictionary.Add throws if two rows share an id.
				_Data.Add(info.id,info);
			}
		}	
	}
	
	public ItemInfo Get(int key)
	{
		if (_Data == null) return null;
		ItemInfo info;
		if (_Data.TryGetValue(key,out info))
		{
			return info;
		}
		return null;
	}
}
