/*
 * Hosts a replay battle in which neither side can win or lose. It holds our player and the copied
 * enemy player and routes each relation-based lookup to one of their lists. The constructor stores
 * both players, lets our player copy itself into the zone, resets the object cursor and then
 * starts the zone. CheckRelation and IsMyObject add and remove AI objects on the side that matches
 * their relation, and the accessors read those same per-player dictionaries. Some accessors answer
 * OUR with the enemy player's data and others do not, so each one must be read on its own.
 */
using System;
using System.Collections.Generic;

public class ReplayZone : Zone
{
	/// <summary>
	/// Answers Relation.OUR in GetClassTypeDb, GetObjectTypeDb, GetObjectList and GetBF, and
	/// answers ENEMY in the swapped accessors.
	/// </summary>
	public GameClient m_OurPlayer;

	/// <summary>
	/// Answers Relation.ENEMY in the unswapped accessors, and is the side returned by MyBF and
	/// GetMyClassTypeList.
	/// </summary>
	public CopiedPlayer m_EnemyPlayer;

	public ReplayZone(GameClient owner, CopiedPlayer toplayer)
		: base()
	{
		m_Relation = Relation.ENEMY;
		m_EnemyPlayer = toplayer;
		m_ZoneState = ZoneState.BATTLE;
		m_ZoneType = ZoneType.REPLAY;
		// m_OurPlayer must be assigned before ReplayCopyPlayerToZone is called through it;
		// OnStartZone runs last, after both players are stored and the cursor is reset.
		m_OurPlayer = owner;
		m_OurPlayer.ReplayCopyPlayerToZone(this);
		IsoMapManager.m_ObjectLayer.ResetObjectCursor();
		OnStartZone();
	}

	public override void InitZone()
	{
		ShowBackGround(MapLookEnum.GRASS);
		IsoMapManager.m_ObjectLayer.ChangeGroundMaterial(MapLookEnum.GRASS);
	}

	public override bool IsGameOver()
	{
		return false;
	}

	public override bool IsWin(Relation relation)
	{
		return false;
	}

	public override bool IsLose(Relation relation)
	{
		return false;
	}

	public override bool HasObjectGroup(ObjectGroupEnum objectGroupEnum)
	{
		return false;
	}

	public override bool CheckRelation(AIObject aio, Relation relation)
	{
		// The relation is stamped on the object before any branch, so effects carry it too.
		// Effects report success without joining either player's lists, other objects go to the
		// matching player, and a relation other than OUR or ENEMY throws.
		aio.m_Relation = relation;
		if (aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
		{
			return true;
		}
		switch (relation)
		{
		case Relation.OUR:
			return m_OurPlayer.AddIsoObject(aio);
		case Relation.ENEMY:
			return m_EnemyPlayer.AddIsoObject(aio);
		default:
			throw new Exception();
		}
	}

	public override bool IsMyObject(AIObject aio)
	{
		// Removes the object from its side: effects are never stored, so they return true with
		// nothing removed; otherwise the result comes from the owning player's RemoveIsoObject,
		// and an unknown relation throws.
		if (aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
		{
			return true;
		}
		switch (aio.m_Relation)
		{
		case Relation.OUR:
			return m_OurPlayer.RemoveIsoObject(aio);
		case Relation.ENEMY:
			// Enemy ground or air units whose group value is not 0 also drop their attack ellipse
			// indicator before removal.
			if (aio.m_AIRecord.m_MoveTypeEnum == MOVETYPE.GROUND || aio.m_AIRecord.m_MoveTypeEnum == MOVETYPE.AIR)
			{
				if (aio.m_AIRecord.m_ObjectGroupEnum != 0)
				{
					MyUIManager.instance.m_EllipseTargetIndicator.UnRegister(EllipseKind.ATTACK, aio.m_IO);
				}
			}
			return m_EnemyPlayer.RemoveIsoObject(aio);
		default:
			throw new Exception();
		}
	}

	public override Dictionary<ulong, IsoObject> GetZoneObjects(Relation relation)
	{
		// Swapped: OUR reads the enemy player's object list and ENEMY reads ours, unlike
		// GetClassTypeDb and GetObjectList below.
		if (relation == Relation.OUR)
		{
			return m_EnemyPlayer.m_ObjectList;
		}
		if (relation == Relation.ENEMY)
		{
			return m_OurPlayer.m_ObjectList;
		}
		throw new Exception();
	}

	public override Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> GetClassTypeDb(Relation relation)
	{
		if (relation == Relation.OUR)
		{
			return m_OurPlayer.m_OBJSs;
		}
		if (relation == Relation.ENEMY)
		{
			return m_EnemyPlayer.m_OBJSs;
		}
		throw new Exception();
	}

	public override List<IsoObject> GetObjectList(Relation relation)
	{
		if (relation == Relation.OUR)
		{
			return m_OurPlayer.m_WallList;
		}
		if (relation == Relation.ENEMY)
		{
			return m_EnemyPlayer.m_WallList;
		}
		throw new Exception();
	}

	/// <summary>
	/// Swapped like GetZoneObjects(Relation); GetClassTypeList(Relation, class) is the unswapped twin.
	/// </summary>
	public override Dictionary<ulong, IsoObject> GetEnemyClassTypeList(Relation relation, ObjectClassTypeEnum objectClassType)
	{
		if (relation == Relation.OUR)
		{
			return m_EnemyPlayer.m_OBJSs[objectClassType];
		}
		if (relation == Relation.ENEMY)
		{
			return m_OurPlayer.m_OBJSs[objectClassType];
		}
		throw new Exception();
	}

	public override Dictionary<ulong, IsoObject> GetClassTypeList(Relation relation, ObjectClassTypeEnum objectClassType)
	{
		if (relation == Relation.OUR)
		{
			return m_OurPlayer.m_OBJSs[objectClassType];
		}
		if (relation == Relation.ENEMY)
		{
			return m_EnemyPlayer.m_OBJSs[objectClassType];
		}
		throw new Exception();
	}

	public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetTargetObjectTypeDb(IsoObject isoObject)
	{
		// A confused object targets its own side. For example, an OUR object normally gets the
		// enemy player's type table, but gets our player's table when m_Confused is set.
		if (!isoObject.m_AIO.m_Confused)
		{
			if (isoObject.m_AIO.m_Relation == Relation.OUR)
			{
				return m_EnemyPlayer.m_OBJS;
			}
			if (isoObject.m_AIO.m_Relation == Relation.ENEMY)
			{
				return m_OurPlayer.m_OBJS;
			}
			throw new Exception();
		}
		if (isoObject.m_AIO.m_Relation == Relation.OUR)
		{
			return m_OurPlayer.m_OBJS;
		}
		if (isoObject.m_AIO.m_Relation == Relation.ENEMY)
		{
			return m_EnemyPlayer.m_OBJS;
		}
		throw new Exception();
	}

	public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetEnemyObjectTypeDb(Relation relation)
	{
		if (relation == Relation.OUR)
		{
			return m_EnemyPlayer.m_OBJS;
		}
		if (relation == Relation.ENEMY)
		{
			return m_OurPlayer.m_OBJS;
		}
		throw new Exception();
	}

	public override int GetObjectCount(ObjectTypeEnum objectTypeId)
	{
		// Counts matching objects on both sides; a type missing from either table adds nothing, so
		// a type found in neither gives 0.
		int num = 0;
		if (m_OurPlayer.m_OBJS.ContainsKey(objectTypeId))
		{
			num += m_OurPlayer.m_OBJS[objectTypeId].Count;
		}
		if (m_EnemyPlayer.m_OBJS.ContainsKey(objectTypeId))
		{
			num += m_EnemyPlayer.m_OBJS[objectTypeId].Count;
		}
		return num;
	}

	public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetObjectTypeDb(Relation relation)
	{
		if (relation == Relation.OUR)
		{
			return m_OurPlayer.m_OBJS;
		}
		if (relation == Relation.ENEMY)
		{
			return m_EnemyPlayer.m_OBJS;
		}
		throw new Exception();
	}

	/// <summary>
	/// Swapped, while GetObjectTypeDb is not.
	/// </summary>
	public override Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> GetEnemyClassTypeDb(Relation relation)
	{
		if (relation == Relation.OUR)
		{
			return m_EnemyPlayer.m_OBJSs;
		}
		if (relation == Relation.ENEMY)
		{
			return m_OurPlayer.m_OBJSs;
		}
		throw new Exception();
	}

	public override void SetObjectStatus(AIObject attacker, uint index)
	{
		// The index is not read; every status request returns the attacker to replay idle.
		attacker.SetReplayIdle();
	}

	public override ulong GetMyDbKey()
	{
		return 0uL;
	}

	public override ulong GetEnemyDbKey()
	{
		return 0uL;
	}

	public override void AddResource(RscTypeEnum rscType, int resKey)
	{
		throw new Exception();
	}

	/// <summary>
	/// Reads the enemy player's class lists, matching MyBF; null when that class key is
	/// absent.
	/// </summary>
	public override Dictionary<ulong, IsoObject> GetMyClassTypeList(ObjectClassTypeEnum objectClassType)
	{
		if (!m_EnemyPlayer.m_OBJSs.ContainsKey(objectClassType))
		{
			return null;
		}
		return m_EnemyPlayer.m_OBJSs[objectClassType];
	}

	public override GameClient MyBF()
	{
		return m_EnemyPlayer;
	}

	public override GameClient GetBF(Relation relation)
	{
		// Unswapped, unlike MyBF: any relation other than OUR falls through to the enemy player
		// instead of throwing.
		if (relation == Relation.OUR)
		{
			return m_OurPlayer;
		}
		return m_EnemyPlayer;
	}

	public override void OnEnterZone()
	{
	}

	public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetTargetObjectTypeDb(IsoObject isoObject, bool isSelf)
	{
		return null;
	}

	public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetFriendObjectTypeDb(IsoObject isoObject, bool isSelf)
	{
		return null;
	}

	public override Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetAllyObjectTypeDb(IsoObject isoObject)
	{
		return null;
	}

	public override int GetZoneLevel()
	{
		return 0;
	}

	public override void ReleaseZone()
	{
		MoveWidget.DestroyDirectly();
		GroundManager.instance.DestroyMouseDirectionEffect();
		ProjectileManager.instance.StopAllProjectiles();
		IsoAttackCursor.DestroyAll();
		MyUIManager.instance.m_GestureManager.ResetCameraShake();
		FormManager.instance.Clear();
		IsoMapManager.m_ObjectLayer.Delete();
		AttackHelper.InitAttackInfo();
	}

	public override void ClearZone()
	{
	}

	public override bool AddExperience(AIObject aio, ExpEnum exp)
	{
		return true;
	}

	public override AIObject GetSelfAIObject(Relation relation)
	{
		return null;
	}

	public override Dictionary<ulong, IsoObject> GetAllyClassTypeList(Relation relation, ObjectClassTypeEnum objectClassType)
	{
		// A missing class key, an empty list or a relation other than OUR or ENEMY all give null,
		// so unlike the throwing accessors, callers must check for null.
		if (relation == Relation.OUR)
		{
			if (!m_OurPlayer.m_OBJSs.ContainsKey(objectClassType))
			{
				return null;
			}
			if (m_OurPlayer.m_OBJSs[objectClassType].Count == 0)
			{
				return null;
			}
			return m_OurPlayer.m_OBJSs[objectClassType];
		}
		if (relation == Relation.ENEMY)
		{
			if (!m_EnemyPlayer.m_OBJSs.ContainsKey(objectClassType))
			{
				return null;
			}
			if (m_EnemyPlayer.m_OBJSs[objectClassType].Count == 0)
			{
				return null;
			}
			return m_EnemyPlayer.m_OBJSs[objectClassType];
		}
		return null;
	}

	public override Dictionary<ulong, IsoObject> GetObjectTypeList(Relation relation, ObjectTypeEnum objectTypeEnum)
	{
		// Follows the same null rules as GetAllyClassTypeList, keyed by object type instead of
		// class.
		if (relation == Relation.OUR)
		{
			if (!m_OurPlayer.m_OBJS.ContainsKey(objectTypeEnum))
			{
				return null;
			}
			if (m_OurPlayer.m_OBJS[objectTypeEnum].Count == 0)
			{
				return null;
			}
			return m_OurPlayer.m_OBJS[objectTypeEnum];
		}
		if (relation == Relation.ENEMY)
		{
			if (!m_EnemyPlayer.m_OBJS.ContainsKey(objectTypeEnum))
			{
				return null;
			}
			if (m_EnemyPlayer.m_OBJS[objectTypeEnum].Count == 0)
			{
				return null;
			}
			return m_EnemyPlayer.m_OBJS[objectTypeEnum];
		}
		return null;
	}

	public override Dictionary<ulong, IsoObject> GetAllZoneObjects()
	{
		return null;
	}

	public void OnCustomBattleTimeIs5Second()
	{
	}

	public void OnCustomBattleTimeIs0Second()
	{
	}

	public void ChangedTheWorld()
	{
		// Reapplies the grass background and ground material that InitZone sets up.
		InitZone();
	}

	public override void RefreshZone()
	{
	}

	public override void OnLeaveZone()
	{
		// Only enemy-player objects whose group value is 0 are sent to shelter; all others are
		// left as they are.
		foreach (KeyValuePair<ulong, IsoObject> item in m_EnemyPlayer.m_ObjectList)
		{
			if (item.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == 0)
			{
				item.Value.m_AIO.SetGotoShelter();
			}
		}
	}

	public override void UpdateZone()
	{
		// Our side's altars are adjusted first, so the early return below skips only the enemy
		// pass.
		Dictionary<ulong, IsoObject> dictionary = GetObjectTypeList(Relation.OUR, ObjectTypeEnum.HEROALTAR);
		if (dictionary != null)
		{
			foreach (KeyValuePair<ulong, IsoObject> item in dictionary)
			{
				AIHeroAltar aIHeroAltar = item.Value.m_AIO as AIHeroAltar;
				// Entries whose AI object is not an AIHeroAltar come back from the as conversion
				// as null and are skipped by the bool check.
				if ((bool)aIHeroAltar)
				{
					aIHeroAltar.AdjustBuildingMarkPos();
				}
			}
		}
		Dictionary<ulong, IsoObject> dictionary2 = GetObjectTypeList(Relation.ENEMY, ObjectTypeEnum.HEROALTAR);
		if (dictionary2 == null)
		{
			return;
		}
		foreach (KeyValuePair<ulong, IsoObject> item2 in dictionary2)
		{
			AIHeroAltar aIHeroAltar2 = item2.Value.m_AIO as AIHeroAltar;
			if ((bool)aIHeroAltar2)
			{
				aIHeroAltar2.AdjustBuildingMarkPos();
			}
		}
	}

	public override AIObject GetAIObject(IsoObject obj)
	{
		// Picks whichever of the side's castle and its HUT-class objects lies nearest to obj, with
		// -1 meaning no candidate yet. This class's GetSelfAIObject returns null, so only huts
		// compete here: huts at distances 7 and 3 give the one at 3, and no huts gives null.
		AIObject firstCastle = GetSelfAIObject(obj.m_AIO.m_Relation);
		AIObject result = null;
		float num = -1f;
		if (firstCastle != null)
		{
			result = firstCastle;
			num = (firstCastle.m_IO.m_CurrentMapLoc - obj.m_CurrentMapLoc).magnitude;
		}
		Dictionary<ulong, IsoObject> dictionary = GetAllyClassTypeList(obj.m_AIO.m_Relation, ObjectClassTypeEnum.HUT);
		if (dictionary != null)
		{
			foreach (KeyValuePair<ulong, IsoObject> item in dictionary)
			{
				float magnitude = (item.Value.m_CurrentMapLoc - obj.m_CurrentMapLoc).magnitude;
				// On a tie the earlier object stays, since only a strictly smaller distance
				// replaces it.
				if (num == -1f || magnitude < num)
				{
					result = item.Value.m_AIO;
					num = magnitude;
				}
			}
		}
		if (num != -1f)
		{
			return result;
		}
		return null;
	}
}
