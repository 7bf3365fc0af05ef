using UnityEngine;

/// <summary>
/// Defence status pairing current health and damage-and-money values with their previous values.
/// </summary>
[System.Serializable]
public class DefenceInfo
{
	public string locstr;
	public int left_health;
	public int damage_and_money;
	public int prev_damage_and_money;
	public int max_health;
	public int prev_max_health;

	public DefenceInfo( string l, int lh, int dl, int pdl, int m, int pm)
	{
		locstr = l;
		left_health = lh;
		damage_and_money = dl;
		prev_damage_and_money = pdl;
		max_health = m;
		prev_max_health = pm;
	}
}
