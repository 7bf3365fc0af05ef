/*
 * Plain data record of an object ID, item type, boost count and level.
 */
using UnityEngine;

public class WarBonusItem
{
	public ulong ObjectID;
	public ObjectTypeEnum ItemProtoID;
	public int m_BoostCount;
	public int ItemLV;

}
