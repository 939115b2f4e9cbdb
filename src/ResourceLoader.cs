/*
 * Loads sprites from Resources under a path prefix and caches them by key, so each key is loaded
 * at most once.
 */
using System.Collections.Generic;
using UnityEngine;


public class ResourceLoader
{
	protected Dictionary<string, Sprite> MapSprite;
	protected string Path;

	public ResourceLoader()
	{
		Path = string.Empty;
		MapSprite = new Dictionary<string, Sprite>();
	}

	public ResourceLoader(string value)
	{
		Path = value;
		MapSprite = new Dictionary<string, Sprite>();
	}

	public void SetPath(string value)
	{
		Path = value;
	}
	
	/// <summary>
	/// The asset path is Path followed by the key, e.g. prefix "Icons/" and key "3" give "Icons/3";
	/// a missing asset comes back as null, and that null is cached too.
	/// </summary>
	public Sprite GetSprite(string type)
	{
		Sprite val;
		if (MapSprite.TryGetValue(type, out val))
		{
			return val;
		}

		val = Resources.Load<Sprite>(Path + type);
		MapSprite.Add(type, val);

		return val;
	}

	public Sprite GetSprite(int type)
	{
		return GetSprite(type.ToString());
	}

	public Sprite GetSpriteDisable(int type)
	{
		return GetSprite(type.ToString());
	}
}
