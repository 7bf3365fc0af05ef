using UnityEngine;

/// <summary>
/// Base of the stat rows (ObjectTypeStatInfoItem, CompareStatInfoItem) with the value texts the
/// rows share. Each text is worked out the way InfoWindow shows the same stat; a missing record
/// gives an empty text.
/// </summary>
public class StatInfoItemBase : MonoBehaviour
{
	/// <summary>
	/// True when either level deals damage to units or to buildings.
	/// </summary>
	public static bool IsHaveAttackAbility(ObjectLevelXml targetLevelXml, ObjectLevelXml candidateLevelXml)
	{
		return CanAttack(targetLevelXml) || CanAttack(candidateLevelXml);
	}

	static bool CanAttack(ObjectLevelXml levelXml)
	{
		return levelXml != null && (levelXml.m_UnitDamagePerHit > 0 || levelXml.m_BuildingDamagePerHit > 0);
	}

	/// <summary>
	/// Ranges in the data are in half tiles, so the range is halved to whole tiles.
	/// </summary>
	public static string GetAttackRangeAttrLocalString(AIRecordXml aiXml)
	{
		if (aiXml == null)
			return string.Empty;
		return (aiXml.m_AttackRangeValidTile / 2).ToString() + Localization.instance.Get("Tile");
	}

	public static string GetFavoriteTargetLocalString(ObjectClassTypeEnum classType)
	{
		if (classType == ObjectClassTypeEnum.WALLBREAKER)
			return Localization.instance.Get("FavoriteTarget_Wall");
		if (classType == ObjectClassTypeEnum.THIEF)
			return Localization.instance.Get("FavoriteTarget_Resources");
		return Localization.instance.Get("FavoriteTarget_None");
	}

	/// <summary>
	/// Any value other than ALL or GROUND is shown as air-only.
	/// </summary>
	public static string GetAttackAirGroundAttrLocalString(AIRecordXml aiXml)
	{
		if (aiXml == null)
			return string.Empty;
		if (aiXml.m_AttackAirGround == AIAttackAirGroundType.ALL)
			return Localization.instance.Get("Attack_BothGroundAir");
		if (aiXml.m_AttackAirGround == AIAttackAirGroundType.GROUND)
			return Localization.instance.Get("Attack_Ground");
		return Localization.instance.Get("Attack_Air");
	}

	/// <summary>
	/// Seconds between attacks.
	/// </summary>
	public static string GetAttackSpeedLocalString(AIRecordXml aiXml)
	{
		if (aiXml == null)
			return string.Empty;
		return aiXml.AttackTempo.ToString();
	}

	public static string GetMoveSpeedLocalString(AIRecordXml aiXml)
	{
		if (aiXml == null)
			return string.Empty;
		return aiXml.m_MoveSpeed.ToString();
	}
}
