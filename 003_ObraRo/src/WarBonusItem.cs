using UnityEngine;

/// <summary>
/// Plain data holder with an id, an object type and a boost count.
/// </summary>
public class WarBonusItem
{
	public ulong m_ID;
	public ObjectTypeEnum m_ObjectType;
	public int m_BoostCount;

}
