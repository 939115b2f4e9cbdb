/*
 * Holds one pet row read from a JSON node and turns its stats into display text. The constructor
 * zeroes every field. Load always sets id, icon and name, but sets each numeric stat only when its
 * key carries a non-empty value, so absent stats stay 0. Desc then lists only the stats above
 * zero.
 */
using UnityEngine;

public class PetInfo
{

	public int id;
	public string icon;
	public string name;
	public int star;
	public int type;
	public int bonus;
	public int magnet;
	public int coins;
	public int giant;
	public int pedal;
	public int wing_coins;
	public int rush;
	public int flying_score;
	public int super_mode;
	public int smash_score;
	
	public PetInfo()
	{
		id = 0;
		icon = string.Empty;
		name = string.Empty;
		star = 0;
		type = 0;
		bonus = 0;
		magnet = 0;
		coins = 0;
		giant = 0;
		pedal = 0;
		wing_coins = 0;
		rush = 0;
		flying_score = 0;
		super_mode = 0;
		smash_score = 0;
	}
	
	public void Load(JSONNode node)
	{
		id = node["id"].AsInt;
		icon = node["icon"].Value;
		name = node["name"].Value;
		if(!string.IsNullOrEmpty(node["star"].Value))
			star = node["star"].AsInt;
		if(!string.IsNullOrEmpty(node["type"].Value))
			type = node["type"].AsInt;
		if(!string.IsNullOrEmpty(node["bonus"].Value))
			bonus = node["bonus"].AsInt;
		if(!string.IsNullOrEmpty(node["magnet"].Value))
			magnet = node["magnet"].AsInt;
		if(!string.IsNullOrEmpty(node["coins"].Value))
			coins = node["coins"].AsInt;
		if(!string.IsNullOrEmpty(node["giant"].Value))
			giant = node["giant"].AsInt;
		if(!string.IsNullOrEmpty(node["pedal"].Value))
			pedal = node["pedal"].AsInt;
		if(!string.IsNullOrEmpty(node["wing_coins"].Value))
			wing_coins = node["wing_coins"].AsInt;
		if(!string.IsNullOrEmpty(node["rush"].Value))
			rush = node["rush"].AsInt;
		if(!string.IsNullOrEmpty(node["flying_score"].Value))
			flying_score = node["flying_score"].AsInt;
		if(!string.IsNullOrEmpty(node["super_mode"].Value))
			super_mode = node["super_mode"].AsInt;
		if(!string.IsNullOrEmpty(node["smash_score"].Value))
			smash_score = node["smash_score"].AsInt;
	}

	/// <summary>
	/// Builds one line per positive stat in a fixed order and returns an empty string when none is
	/// positive; star and type never appear. Magnet, giant and rush are divided by 1000 and shown
	/// in seconds, so a stored magnet of 2500 prints Magnet: +2.5s. The other stats print their raw
	/// value as a percentage, so a bonus of 15 prints Bonus: +15%.
	/// </summary>
	public string Desc
	{
		get 
		{
			string desc = string.Empty;
			if(bonus > 0)
			{
				desc += string.Format("Bonus:   +{0}%\n", bonus);
			}
			if(magnet > 0)
			{
				desc += string.Format("Magnet:   +{0}s\n", magnet/1000f);
			}
			if(coins > 0)
			{
				desc += string.Format("Coins:   +{0}%\n", coins);
			}
			if(giant > 0)
			{
				desc += string.Format("Giant:   +{0}s\n", giant/1000f);
			}
			if(pedal > 0)
			{
				desc += string.Format("Pedal:   +{0}%\n", pedal);
			}
			if(wing_coins > 0)
			{
				desc += string.Format("Wing Coins:   +{0}%\n", wing_coins);
			}
			if(rush > 0)
			{
				desc += string.Format("Rush:   +{0}s\n", rush/1000f);
			}
			if(flying_score > 0)
			{
				desc += string.Format("Flying score:   +{0}%\n", flying_score);
			}
			if(super_mode > 0)
			{
				desc += string.Format("Super Mode:   +{0}%\n", super_mode);
			}
			if(smash_score > 0)
			{
				desc += string.Format("Smash score:   +{0}%\n", smash_score);
			}
			return desc;
		}
	}
}
