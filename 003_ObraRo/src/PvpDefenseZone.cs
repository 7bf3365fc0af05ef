/*
 * Runs a PvP battle zone from the defending side. The zone's own side is read from m_EnemyOwner
 * and the opposing side from m_MyOwner, and the key, client and list lookups below follow that
 * swap. GetBF, MyBF, GetMyClassTypeList, GetSelfAIObject and GetAllZoneObjects return the
 * defender's data, while IsGameOver and HasObjectGroup scan the opposing side's object list. Win
 * and loss checks always answer false, and experience gain always reports success.
 */
using System;
using System.Collections.Generic;

public class PvpDefenseZone : BattleZone
{
	public PvpDefenseZone(GameClient owner, CopiedPlayer toplayer)
		: base(owner, toplayer)
	{
		m_ZoneType = ZoneType.PVP;
		m_Relation = Relation.OUR;
	}

	public override ulong GetMyDbKey()
	{
		return m_EnemyOwner.m_PlayerDbKey;
	}

	public override ulong GetEnemyDbKey()
	{
		return m_MyOwner.m_PlayerDbKey;
	}

	public override void AddResource(RscTypeEnum rscType, int resKey)
	{
		throw new Exception();
	}

	public override GameClient MyBF()
	{
		return m_EnemyOwner;
	}

	public override Dictionary<ulong, IsoObject> GetMyClassTypeList(ObjectClassTypeEnum objectClassType)
	{
		return m_EnemyOwner.m_OBJSs[objectClassType];
	}

	public override GameClient GetBF(Relation relation)
	{
		if (relation == Relation.OUR)
		{
			return m_EnemyOwner;
		}
		return m_MyOwner;
	}

	public override bool IsGameOver()
	{
		// True as soon as the opposing side holds any object in the MOVEUNIT or HERO group; an
		// empty list gives false.
		foreach (KeyValuePair<ulong, IsoObject> item in m_MyOwner.m_ObjectList)
		{
			if ((item.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT) && (item.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO))
				continue;
			return true;
		}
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
		foreach (KeyValuePair<ulong, IsoObject> item in m_MyOwner.m_ObjectList)
		{
			if (item.Value.m_AIO.m_AIRecord.m_ObjectGroupEnum == objectGroupEnum)
			{
				return true;
			}
		}
		return false;
	}

    public override bool IsAllBuildingDestroyed()
    {
        // Returns false at the first defender object that still counts as standing: it is alive,
        // it is not in the EFFECT, UNITONWALL or UNITTEMPLATE group, it is not a ground class, and
        // its type value lies outside 5000–5999. For example, a living non-ground object with type
        // value 5100 is skipped, while one with 4999 ends the scan with false. An empty list gives
        // true.
        foreach (KeyValuePair<ulong, IsoObject> item in m_EnemyOwner.m_ObjectList)
        {
            IsoObject value = item.Value;
            AIObject aIO = value.m_AIO;
            if (!aIO.IsDead())
            {
                if (aIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.EFFECT && aIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.UNITONWALL && aIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.UNITTEMPLATE)
                {
                    ObjectClassTypeEnum objectClassType = aIO.m_AIRecord.m_ObjectClassType;
                    if (!IsoObjectHelper.IsGround(objectClassType))
                    {
                        int resKey = (int)aIO.m_AIRecord.m_ObjectTypeEnum;
                        if ((resKey < 5000 || resKey > 5999))
                        {
                            return false;
                        }
                    }
                }
            }
        }
        return true;
    }

    public override bool AddExperience(AIObject aio, ExpEnum exp)
    {
        return true;
    }

	public override AIObject GetSelfAIObject(Relation relation)
	{
		if (relation != Relation.OUR)
		{
			return null;
		}
		// Yields the castle only when the defender's CASTLE entry holds exactly one object whose
		// record type is CASTLE; any other relation, a null entry or another count gives null.
		Dictionary<ulong, IsoObject> dictionary = m_EnemyOwner.m_OBJS[ObjectTypeEnum.CASTLE];
		if (dictionary == null)
		{
			return null;
		}
		if (dictionary.Count != 1)
		{
			return null;
		}
		foreach (KeyValuePair<ulong, IsoObject> item in dictionary)
		{
			if (item.Value.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.CASTLE)
			{
				return item.Value.m_AIO;
			}
		}
		return null;
	}

	public override Dictionary<ulong, IsoObject> GetAllZoneObjects()
	{
		// A missing and an empty OUTERWALL class both give null, so callers need only one check.
		if (!m_EnemyOwner.m_OBJSs.ContainsKey(ObjectClassTypeEnum.OUTERWALL))
		{
			return null;
		}
		if (m_EnemyOwner.m_OBJSs[ObjectClassTypeEnum.OUTERWALL].Count == 0)
		{
			return null;
		}
		return m_EnemyOwner.m_OBJSs[ObjectClassTypeEnum.OUTERWALL];
	}
}
