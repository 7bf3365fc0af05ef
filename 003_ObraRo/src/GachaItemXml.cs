/*
 * Holds one gacha drop row: an object's group, type, grade and level, with four drop-chance tables
 * for normal, premium, normal hero and premium hero gacha.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class GachaItemXml
{
	public ObjectGroupEnum 					m_ObjectGroup;
	public ObjectTypeEnum 					m_ObjectType;
	public int								m_iObjectGrade;
	public int								m_iLevel;
	
	/// <summary>
	/// Each table starts empty and maps an int key to a float chance.
	/// </summary>
	public Dictionary<int, float>			m_fDropPercentInNormalGacha = new Dictionary<int, float>();
	public Dictionary<int, float>			m_fDropPercentInPremiumGacha = new Dictionary<int, float>();
	public Dictionary<int, float>			m_fDropPercentInNormalHeroGacha = new Dictionary<int, float>();
	public Dictionary<int, float>			m_fDropPercentInPremiumHeroGacha = new Dictionary<int, float>();
}
