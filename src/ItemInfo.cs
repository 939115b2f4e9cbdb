/*
 * Holds one item row taken from a JSON node. The constructor gives every field an empty or zero
 * default, and Load then overwrites all six fields from the node's keys.
 */
using UnityEngine;

public class ItemInfo 
{

	public int id;
	public string icon;
	public string name;
	public int price;
	public int price_type;
	public string desc;
	
	public ItemInfo()
	{
		id = 0;
		icon = string.Empty;
		name = string.Empty;
		price = 0;
		price_type = 0;
		desc = string.Empty;
	}
	
	public void Load(JSONNode node)
	{
		id = node["id"].AsInt;
		icon = node["icon"].Value;
		name = node["name"].Value;
		price = node["price"].AsInt;
		price_type = node["price_type "].AsInt;
		desc = node["desc"].Value;
	}
}
