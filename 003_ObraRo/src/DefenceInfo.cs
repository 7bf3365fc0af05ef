/*
 * Plain serializable record for one defence entry: the constructor stores its six arguments into
 * public fields in order, and read-only properties expose the same values under log-row names.
 */
using UnityEngine;

[System.Serializable]
public class DefenceInfo
{
	public string locstr;
	public int left_health;
	public int damage_and_money;
	public int prev_damage_and_money;
	public int max_health;
	public int prev_max_health;

	/// <summary>
	/// Arguments map one-to-one onto the fields, from locstr through prev_max_health.
	/// </summary>
	public DefenceInfo( string l, int lh, int dl, int pdl, int m, int pm)
	{
		locstr = l;
		left_health = lh;
		damage_and_money = dl;
		prev_damage_and_money = pdl;
		max_health = m;
		prev_max_health = pm;
	}

	// The defence log row reads the constructor's values under these names (same order as
	// DefenceHistoryWindow.AddDefenceInfo passes them).
	public string m_Attacker { get { return locstr; } }
	public int m_AttackerLevel { get { return left_health; } }
	public int m_DefenceDate { get { return damage_and_money; } }
	public int m_DefenceHonor { get { return prev_damage_and_money; } }
	public int m_LostGold { get { return max_health; } }
	public int m_LostWood { get { return prev_max_health; } }
}
