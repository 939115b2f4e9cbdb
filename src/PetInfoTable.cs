/*
 * Builds the same kind of lazily loaded id-to-row map as the item table, here for PetInfo rows,
 * but with Data public so callers can read the whole set. NumPet reports how many rows were
 * loaded, and reading it builds the table if it does not exist yet.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetInfoTable 
{
	const string Path = "AllData/PetInfo";
	
	private static PetInfoTable _mInstance;
	public Dictionary<int, PetInfo> Data;
	
	
	private PetInfoTable()
	{
		Data = new Dictionary<int, PetInfo>();
	}
	
	public static PetInfoTable Instance
	{
		get
		{
			if (_mInstance != null)	return _mInstance;
			_mInstance = new PetInfoTable();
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
				var info = new PetInfo();
				info.Load(data.Value);
				// Dictionary.Add throws if two pet rows share an id.
				Data.Add(info.id,info);
			}
		}	
	}
	
	public PetInfo Get(int key)
	{
		if (Data == null) return null;
		PetInfo info;
		if (Data.TryGetValue(key,out info))
		{
			return info;
		}
		return null;
	}

	public static int NumPet
	{
		get { return Instance.Data.Count; }
	}
}
