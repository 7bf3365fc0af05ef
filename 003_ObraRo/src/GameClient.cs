/*
 * Holds one player's state on the client: cash, gold, lumber and medals, experience and rank
 * points, guild, shield and stamina values, and the map objects the player owns. AddObject and
 * RemoveObject keep four collections in step: a table of every object by unique id, buckets by
 * object type, buckets by class type, and the hero list. The many lookup members read those
 * buckets through GetAllObjectByCategory. Resource changes depend on the game stage: in the own
 * world (NormalMyWorld) they go through the zone's silos, elsewhere into the gold and lumber
 * fields, capped by their capacities. Most members near the end are further names that read or
 * write the same fields or forward to these methods, and ResetZoneData has to run before a zone's
 * objects are read in again.
 */
using System;
using System.Collections.Generic;
using ObraRo;
using ProtoBuf;
using UnityEngine;

/// <summary>
/// Extends ClientPlayer, which supplies m_Session, m_SessionProxy and m_PlayerDbKey used below.
/// </summary>
public class GameClient : ClientPlayer
{
	public AttackCache m_AttackCache = new AttackCache();
	/// <summary>
	/// Result record of the current battle; many of the alias properties further down read and
	/// write this one field.
	/// </summary>
	public CombatResult m_CombatResult;
	
	/// <summary>
	/// Stays null until InitNetwork runs, and GetSearchFee and the using-item members dereference
	/// it without a check.
	/// </summary>
	public ItemManager m_ItemManager;
	
	public ScrollManager m_ScrollManager;

	/// <summary>
	/// Null until PreProcessingBattleResult builds it, and rebuilt from scratch on each call.
	/// </summary>
	public Dictionary<ObjectTypeEnum, List<BattlePreData>> m_dicLeagueBattleAttackInfo;
	
	// 친구 관리
	public FriendManager m_FriendManager = new FriendManager();

	/// <summary>
	/// Used as the player's level: AddMixExp raises it, and UpdateUserExpUI looks up the next
	/// threshold from it.
	/// </summary>
	public ushort m_iLeagueWinStreakCount = 123;
	/// <summary>
	/// Experience total. It is cumulative: AddMixExp never subtracts from it when a level is
	/// gained.
	/// </summary>
	public int m_iItemUseCount=123;
	/// <summary>
	/// Experience that the next level needs, compared against m_iItemUseCount in AddMixExp.
	/// </summary>
	public int m_iItemUseNeedExp =333;
	/// <summary>
	/// Read as rank (honour) points by GetSearchFee and by the honour and trophy aliases.
	/// </summary>
	public int m_iTempItemUseCount = 123;
	public int m_iTempItemUseNeedExp = 123;

	public Zone m_Zone;//used 4 search attack.
	
	public PlayerMode m_PlayerMode;

	public string m_NickName;
	public float m_fLastUpdateTime;

	/// <summary>
	/// Private, so it is reached only through the cash members: AddResource, TrySimpleSubGold,
	/// AddCash, SetGoldSimple and their aliases.
	/// </summary>
	private int m_iCash;
	/// <summary>
	/// Caps for m_iGold and m_iLumber, applied by AddResource only outside the own world; setters
	/// and aliases that write gold or lumber directly skip the cap.
	/// </summary>
	public int m_iSaveCapacityGold;
	public int m_iGold;
	public int m_iSaveCapacityLumber;
	public int m_iLumber;
	public int m_iMedal;
	public int m_iLeagueAttackCount;
	public int m_iLeagueDefenseCount;
	public int m_iLeagueWinCount;
	public int m_iLeagueLoseCount;
	public int m_iLeagueRevengeCount;
	public int m_iLeagueRank;
	public int m_iLeagueGrade = 1;
	public bool m_bShield;
	public float m_fShieldLeftTime;
	public int GuildID;
	public int m_iGuildMarkId;
	public GuildPositionEnum m_GuildPosition;
	public bool m_bGuildJoinRequested;

	/// <summary>
	/// The project id and name are kept so that OnClosedNet can build a new session with the same
	/// arguments.
	/// </summary>
	public int m_LocalProjectID;
	private string m_LocalPrjName;
	
	/// <summary>
	/// Buckets of objects by object type, each keyed by unique id. InitCategoryObjectDictionary
	/// pre-creates the buckets, and GetAllObjectByCategory hands out the bucket itself, not a copy.
	/// </summary>
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_ObjectTypeListDict = new Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>>(ObjectTypeEnumComparer.Instance);
	/// <summary>
	/// Every tracked object by unique id. A duplicate id here makes AddObject refuse the object,
	/// and RemoveObject returns whether the id was found here.
	/// </summary>
	public Dictionary<ulong, IsoObject> m_dicTotalObject = new Dictionary<ulong, IsoObject>();
	// A cache LoadZone empties at the end of a load, a table of its own: the zone's objects stay in the tables above.
	public Dictionary<ulong, IsoObject> m_ObjectCache = new Dictionary<ulong, IsoObject>();
	/// <summary>
	/// Objects of the HERO group only, in the order AddObject received them.
	/// </summary>
	public List<IsoObject> m_listHero = new List<IsoObject>();
	
	/// <summary>
	/// The same objects bucketed by class type (headquarters, camp, castle, walls), filled by
	/// AddClassCategoryObject.
	/// </summary>
	public Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> m_OBJSs = new Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>>(ObjectClassTypeEnumComparer.Instance);
	
	/// <summary>
	/// Level of each social unit type; GetSocialUnitLevel reports 1 for a type with no entry.
	/// </summary>
	public Dictionary<ObjectTypeEnum, ushort> m_dicSocialUnitLevel = new Dictionary<ObjectTypeEnum, ushort>(ObjectTypeEnumComparer.Instance);
	
	public string m_Language = string.Empty;
	
	public GuildMemberStateEnum m_GuildMemberState = GuildMemberStateEnum._DISMISSED;
	
	/// <summary>
	/// Counter per shop object type, raised by OnUpgradeCastle and seeded with 1 for items a castle
	/// level unlocks.
	/// </summary>
	public Dictionary<ObjectTypeEnum, int> m_DicComditionShopRefresh = new Dictionary<ObjectTypeEnum, int>(ObjectTypeEnumComparer.Instance);
	
	public PlayerInfo m_PlayerInfo;

	/// <summary>
	/// Makes the zone and player info but not the item and scroll managers; a subclass such as
	/// CopiedPlayer calls InitNetwork itself.
	/// </summary>
	public GameClient()
	{
		m_Zone = new MyZone(this);
		m_PlayerInfo = new PlayerInfo(this);
	}

	/// <summary>
	/// With the network disabled the constructor stops after making the zone and player info, so no
	/// session is made, the project id and name stay unset and both managers stay null.
	/// </summary>
	public GameClient(int iprjID_, string strprjName_)
	{
		m_Zone = new MyZone(this);
		m_PlayerInfo = new PlayerInfo(this);
		
		if (false == MyDefinition.IsNetworkEnabled)
		{
			return;
		}

		// dor is a property over the inherited m_Session, so this assignment sets the session.
		dor = new UnityTcpSession(iprjID_, strprjName_);

		m_LocalProjectID = iprjID_;
		m_LocalPrjName = strprjName_;

        InitNetwork();
       
	}


	/// <summary>
	/// Creates each manager only when it is still null, so calling it twice keeps the existing
	/// managers and their contents.
	/// </summary>
	public void InitNetwork()
	{
		if (m_ItemManager == null)
		{
			m_ItemManager = new ItemManager(this);
		}

		if (m_ScrollManager == null)
		{
			m_ScrollManager = new ScrollManager(this);
		}
	}

	/// <summary>
	/// True for a battle-group object or a scroll; these are the objects PreProcessingBattleResult
	/// records.
	/// </summary>
	private bool IsSearchAbleObject(AIObject aio_)
	{
		if (true == AIHelper.IsBattleObjectGroup(aio_.m_AIRecord.m_ObjectGroupEnum))
		{
			return true;
		}

		if (	aio_.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SCROLL)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Groups every searchable object in m_dicTotalObject by object type, as unique id, type and
	/// level. For example two objects of one type and one of another give two keys, with lists of
	/// two and one entries.
	/// </summary>
	public void PreProcessingBattleResult()
	{
		// A fresh dictionary, so entries from an earlier call never carry over.
		m_dicLeagueBattleAttackInfo = new Dictionary<ObjectTypeEnum, List<BattlePreData>>(ObjectTypeEnumComparer.Instance);
		
		foreach (KeyValuePair<ulong, IsoObject> kvp in m_dicTotalObject)
		{
			IsoObject io = kvp.Value;
			// The object's m_AIO is used without a null check, so each tracked object needs one.
			AIObject aio = io.m_AIO;

			if (false == IsSearchAbleObject(aio))
				continue;

			BattlePreData bpd = new BattlePreData ();
			bpd.status_unique_id = aio.m_IO.m_UniqueId;
			bpd.status_type = aio.m_AIRecord.m_ObjectTypeEnum;
			// Level is narrowed to ushort for the record.
			bpd.status_level = (ushort)aio.Level;

			// The key was just found, so TryGetValue succeeds and the list it returns is the
			// stored one that receives the entry.
			if (m_dicLeagueBattleAttackInfo.ContainsKey(bpd.status_type) == true)
			{
				List<BattlePreData> list;
				m_dicLeagueBattleAttackInfo.TryGetValue(bpd.status_type, out list);
				list.Add (bpd);
			}
			else
			{
				List<BattlePreData> list = new List<BattlePreData>();
				list.Add(bpd);
				m_dicLeagueBattleAttackInfo.Add(bpd.status_type, list);
			}
		}
	}

	/// <summary>
	/// Sums m_Counter over every object of the type that holds the resource; 0 when that bucket is
	/// missing or empty, since GetAllObjectByCategory returns null for both.
	/// </summary>
	public int GetTotalCountByRscType(RscTypeEnum resourceType_)
	{
		ObjectTypeEnum type = AIHelper.GetObjectTypeByRscType(resourceType_);
		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(type);
		if (null == dic)
		{
			return 0;
		}

		int count = 0;
		foreach(KeyValuePair<ulong, IsoObject> kvp in dic)
		{
			count += kvp.Value.m_AIO.m_Counter;
		}

		return count;
	}

	/// <summary>
	/// Reloads the experience threshold for the current level from the experience table.
	/// </summary>
	public void UpdateUserExpUI()
	{
		int levelUpExp = MyGameManager.instance.m_XmlDb.m_ExpXmlDb.GetLevelUpExp(m_iLeagueWinStreakCount);
		m_iItemUseNeedExp = levelUpExp;
	}

	/// <summary>
	/// Adds experience and raises the level as often as the total reaches the threshold. For
	/// example with 90 exp and a threshold of 100, adding 30 gives 120, the level rises by one and
	/// the threshold is reloaded for the new level; if that is above 120 the loop ends.
	/// </summary>
	public void AddMixExp(int add_)
	{
		m_iItemUseCount += add_;

		// Because the total is not reduced on a level-up, the loop ends only when the threshold
		// looked up for the new level is above the total.
		while (m_iItemUseCount >= m_iItemUseNeedExp)
		{
			m_iLeagueWinStreakCount++;
			// Runs once for every level gained, so one call can report several levels.
			FaceBookAdsManager.instance.UploadCertificate((int)m_iLeagueWinStreakCount);
			UpdateUserExpUI();
		}
		
		// The UI is refreshed once, after all levels from this call have been applied.
		MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(this, true);
	}

	/// <summary>
	/// Fills curCount_ with the summed m_Counter of every object of the type and cap_ with the
	/// summed m_SiloCapacity of their current levels, both 0 when there are none. A building being
	/// upgraded adds nothing to cap_. One being rebuilt adds nothing when its working item's record
	/// has a different class type.
	/// </summary>
	public void GetBuildingCapacityByRscType(ObjectTypeEnum type_, out int cap_, out int curCount_)
	{
		cap_ = 0;
		curCount_ = 0;

		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(type_);
		if (null == dic)
		{
			return;
		}

		foreach (KeyValuePair<ulong, IsoObject> kvp in dic)
		{
			// Counted before any check, so buildings left out of the capacity still count here,
			// and objects that are not AIBuilding count too.
			curCount_ += kvp.Value.m_AIO.m_Counter;
			
			AIBuilding aiBuilding = kvp.Value.m_AIO as AIBuilding;
			if (null == aiBuilding)
			{
				continue;
			}
			
			// With no state machine or no current state, the building's capacity is counted as
			// normal.
			if (null != aiBuilding._AIstate && null != aiBuilding._AIstate.currentState)
			{
				if (aiBuilding._AIstate.currentState.Equals(IsoObjectState.BUILDING_UPGRADE))
				{	
					continue;
				}
				else if (aiBuilding._AIstate.currentState.Equals(IsoObjectState.BUILDING_REBUILD))
				{
					// A rebuild with no working item, or with no record for that item, still
					// counts its capacity.
					if (null != aiBuilding.m_WorkingItem)
					{
						AIRecordXml workingData = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(aiBuilding.m_WorkingItem.m_ObjectType);
						if (null != workingData)
						{
							if (aiBuilding.m_AIRecord.m_ObjectClassType != workingData.m_ObjectClassType)
							{
								continue;
							}
						}
					}
				}
			}
			
			// Objects that are not AIBuilding also reach this line, since the cast check above
			// only skips the state checks.
			cap_ += kvp.Value.m_AIO.m_ObjectLevelRecord.m_SiloCapacity;
		}
		
	}

	/// <summary>
	/// Only the two silo types map to a resource; every other type gives RSC_NONE, which the
	/// resource methods leave untouched.
	/// </summary>
	private RscTypeEnum GetResourceTypeFromObjectType(ObjectTypeEnum type_)
	{
		if (ObjectTypeEnum.RSC_SILO_GOLD == type_)
		{
			return RscTypeEnum.RSC_GOLD;
		}
		else if (ObjectTypeEnum.RSC_SILO_LUMBER == type_)
		{
			return RscTypeEnum.RSC_LUMBER;
		}
		
		return RscTypeEnum.RSC_NONE;
	}

	/// <summary>
	/// Outside the own world the id comes from m_PlayerInfo; in it, from the first headquarters in
	/// the class table, or 0 when there is none.
	/// </summary>
	public ulong GetHeadQuarterId()
	{
		if (false == MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
		{
			return m_PlayerInfo.m_nHQID;
		}

		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(ObjectClassTypeEnum.HEADQUARTER);
		if (null != dic)
		{
			// Returns on the first entry, so with several headquarters the result depends on
			// dictionary enumeration order.
			foreach(KeyValuePair<ulong, IsoObject> kvp in dic)
			{
				return kvp.Value.m_UniqueId;
			}
		}

		return 0;
	}

	/// <summary>
	/// Same lookup as GetHeadQuarterId, giving the level instead: m_PlayerInfo outside the own
	/// world, the first headquarters otherwise, 0 when there is none.
	/// </summary>
	public int GetHeadQuarterLevel()
	{
		if (false == MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
		{
			return m_PlayerInfo.m_nHQLevel;
		}
		
		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(ObjectClassTypeEnum.HEADQUARTER);
		if (null != dic)
		{
			foreach(KeyValuePair<ulong, IsoObject> kvp in dic)
			{
				return kvp.Value.m_AIO.Level;
			}
		}
		
		return 0;
	}

	/// <summary>
	/// Returns the camp with the highest level, or null when there is no camp; of camps with equal
	/// levels the one met first is kept.
	/// </summary>
	public AIObject GetCampAIObject()
	{
		AIObject retAIObject = null;
		
		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(ObjectClassTypeEnum.CAMP);
		if (null == dic)
			return retAIObject;
		
		foreach(KeyValuePair<ulong, IsoObject> kvp in dic)
		{
			if (null == retAIObject)
			{
				retAIObject = kvp.Value.m_AIO;
				continue;
			}
			
			// Strict comparison, so a later camp replaces the current one only when its level is
			// higher.
			if (retAIObject.Level < kvp.Value.m_AIO.Level)
			{
				retAIObject = kvp.Value.m_AIO;
			}
		}
		
		return retAIObject;
	}

	/// <summary>
	/// Adds to a resource and returns the amount counted as added; 0 for a zero amount. Cash and
	/// medals change the same way in every stage.
	/// </summary>
	public int AddResource(RscTypeEnum resType_, int plus_)
	{
		if (0 == plus_)
		{
			return 0;
		}
		
		if (RscTypeEnum.RSC_CASH == resType_)
		{	
			m_iCash += plus_;
			return plus_;
		}
		else if (RscTypeEnum.RSC_NORMAL_MEDAL == resType_)
		{
			m_iMedal += plus_;
			
			return plus_;
		}
		else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
		{
			//자원 증가 처리
			int ownPlus = plus_;
			
			// In the own world gold and lumber are stored in the zone's silos of the matching
			// class type, not in the fields.
			ObjectClassTypeEnum classType = IsoObjectHelper.GetObjectClassTypeByResType(resType_);
			
			// Plus_res takes ownPlus by reference, and the method returns plus_ minus what is left
			// in it. For example 500 in and 200 left gives 300.
			m_Zone.Plus_res(classType, ref ownPlus);
			
			return plus_ - ownPlus;
		}
		
		// Outside the own world the fields are raised and capped. For example gold 900 with
		// capacity 1000 and plus 300 ends at 1000, yet the return value is still 300.
		if (RscTypeEnum.RSC_GOLD == resType_)
		{
			m_iGold += plus_;
			if (m_iGold > m_iSaveCapacityGold)
			{
				m_iGold = m_iSaveCapacityGold;
			}
		}
		else if (RscTypeEnum.RSC_LUMBER == resType_)
		{
			m_iLumber += plus_;
			if (m_iLumber > m_iSaveCapacityLumber)
			{
				m_iLumber = m_iSaveCapacityLumber;
			}
		}
		
		// Any other resource type changes nothing but still returns plus_.
		return plus_;
	}

	/// <summary>
	/// Maps a silo object type to its resource and adds through the overload above. It returns true
	/// in every case, whatever amount was stored.
	/// </summary>
	public bool AddResource(ObjectTypeEnum type_, int plus_)
	{
		RscTypeEnum resType = GetResourceTypeFromObjectType(type_);
		int ownPlus = AddResource(resType, plus_);

		return true;
	}

	/// <summary>
	/// Subtracts plus_ from the resource (cash, medals, gold or lumber) and returns true, except in
	/// the own world, where the zone's Substract_res decides the result. A zero amount returns true
	/// at once.
	/// </summary>
	public bool AddResourceWithoutServerSave(RscTypeEnum resType_, int plus_)
	{
		if (0 == plus_)
		{
			return true;
		}

		// Cash and medals are reduced without a floor, so they can go below zero.
		if (RscTypeEnum.RSC_CASH == resType_)
		{
			m_iCash -= plus_;
			return true;
		}
		else if (RscTypeEnum.RSC_NORMAL_MEDAL == resType_)
		{
			m_iMedal -= plus_;
			return true;
		}
		else if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
		{
			// The zone gets its own copy of the amount, so plus_ itself stays unchanged.
			int ownPlus = plus_;
			ObjectClassTypeEnum classType = IsoObjectHelper.GetObjectClassTypeByResType(resType_);
			return m_Zone.Substract_res(classType, ref ownPlus);
		}
		else if (RscTypeEnum.RSC_GOLD == resType_)
		{
			// Outside the own world gold and lumber are reduced without a floor or a capacity
			// check.
			m_iGold -= plus_;
		}
		else if (RscTypeEnum.RSC_LUMBER == resType_)
		{
			m_iLumber -= plus_;
		}

		return true;
	}

	public bool AddResourceWithoutServerSave(ObjectTypeEnum type_, int plus_)
	{
		RscTypeEnum resType = GetResourceTypeFromObjectType(type_);
		return AddResourceWithoutServerSave(resType, plus_);
	}

	/// <summary>
	/// Returns the live type bucket, or null both when the type has no bucket and when the bucket
	/// is empty; callers only need to test for null.
	/// </summary>
	public Dictionary<ulong, IsoObject> GetAllObjectByCategory(ObjectTypeEnum type_)
	{
		if (false == m_ObjectTypeListDict.ContainsKey(type_))
		{
			return null;
		}

		if (0 == m_ObjectTypeListDict[type_].Count)
		{
			return null;
		}

		return m_ObjectTypeListDict[type_];
	}

	/// <summary>
	/// Same as the overload above for the class-type table.
	/// </summary>
	public Dictionary<ulong, IsoObject> GetAllObjectByCategory(ObjectClassTypeEnum type_)
	{
		if (false == m_OBJSs.ContainsKey(type_))
		{
			return null;
		}

		if (0 == m_OBJSs[type_].Count)
		{
			return null;
		}

		return m_OBJSs[type_];
	}
	/// <summary>
	/// Adds an empty bucket for every object type and every class type of a trackable group in the
	/// record list. Buckets that already exist are kept with their objects.
	/// </summary>
	public void InitCategoryObjectDictionary()
	{
		List<AIRecordXml> list = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.m_List;

		foreach(AIRecordXml rec in list)
		{
			// Several records can share a type, so only the first one seen for a type creates its
			// bucket.
			if (false == m_ObjectTypeListDict.ContainsKey(rec.m_ObjectTypeEnum))
			{
				if (false == AttackHelper.IsTrackableGroup(rec.m_ObjectGroupEnum))
				{
					continue;
				}

				Dictionary<ulong, IsoObject> dic = new Dictionary<ulong, IsoObject>();
				m_ObjectTypeListDict.Add(rec.m_ObjectTypeEnum, dic);
			}
		}

		// Second pass over the same records for class types, since many object types can share one
		// class type.
		foreach(AIRecordXml rec in list)
		{
			if (false == m_OBJSs.ContainsKey(rec.m_ObjectClassType))
			{
				if (false == AttackHelper.IsTrackableGroup(rec.m_ObjectGroupEnum))
				{
					continue;
				}
				
				Dictionary<ulong, IsoObject> dic = new Dictionary<ulong, IsoObject>();
				m_OBJSs.Add(rec.m_ObjectClassType, dic);
			}
		}
	}

	/// <summary>
	/// Puts the object in its class-type bucket, creating the bucket when the class type has none
	/// yet.
	/// </summary>
	private bool AddClassCategoryObject(AIObject aio_)
	{
		ObjectClassTypeEnum type = aio_.m_AIRecord.m_ObjectClassType;
		if (true == m_OBJSs.ContainsKey(type))
		{
			// Dictionary.Add throws on an id already in the bucket; AddObject checks the total
			// table first, which keeps the buckets free of duplicates as long as the tables stay
			// in step.
			m_OBJSs[type].Add(aio_.m_IO.m_UniqueId, aio_.m_IO);
		}
		else
		{
			Dictionary<ulong, IsoObject> dic = new Dictionary<ulong, IsoObject>();
			dic.Add(aio_.m_IO.m_UniqueId, aio_.m_IO);
			m_OBJSs.Add(type, dic);
		}

		return true;
	}

	/// <summary>
	/// Returns false only for an id already tracked. An object of an untracked group returns true
	/// without being stored, while the NONE group skips that test and is always stored.
	/// </summary>
	public bool AddObject(AIObject aio_)
	{
		if (ObjectGroupEnum.NONE != aio_.m_AIRecord.m_ObjectGroupEnum)
		{
			if (false == AttackHelper.IsTrackableGroup(aio_.m_AIRecord.m_ObjectGroupEnum))
			{
				return true;
			}
		}

		// The duplicate test comes before any table is touched, so a refused object leaves all
		// four collections as they were.
		if (true == m_dicTotalObject.ContainsKey(aio_.m_IO.m_UniqueId))
		{
			return false;
		}

		m_dicTotalObject.Add(aio_.m_IO.m_UniqueId, aio_.m_IO);
		AddClassCategoryObject(aio_);

		// The type bucket is created here when InitCategoryObjectDictionary did not make one for
		// the type.
		if (false == m_ObjectTypeListDict.ContainsKey(aio_.m_AIRecord.m_ObjectTypeEnum))
		{
			Dictionary<ulong, IsoObject> newCategoryObjectDic = new Dictionary<ulong, IsoObject>();
			newCategoryObjectDic.Add(aio_.m_IO.m_UniqueId, aio_.m_IO);
			m_ObjectTypeListDict.Add(aio_.m_AIRecord.m_ObjectTypeEnum, newCategoryObjectDic);
		}
		else
		{
			m_ObjectTypeListDict[aio_.m_AIRecord.m_ObjectTypeEnum].Add(aio_.m_IO.m_UniqueId, aio_.m_IO);
		}

		// Heroes also go into m_listHero, which RemoveObject drops them from again.
		if (ObjectGroupEnum.HERO == aio_.m_AIRecord.m_ObjectGroupEnum)
		{
			m_listHero.Add(aio_.m_IO);
		}

		return true;
	}

	private bool RemoveClassCategoryObject(AIObject aio_)
	{
		ObjectClassTypeEnum type = aio_.m_AIRecord.m_ObjectClassType;
		if (true == m_OBJSs.ContainsKey(type))
		{
			if (true == m_OBJSs[type].ContainsKey(aio_.m_IO.m_UniqueId))
			{
				bool removed = m_OBJSs[type].Remove(aio_.m_IO.m_UniqueId);
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Takes the object out of all four collections and returns whether it was in the total table;
	/// an object of an untracked group returns true without any change.
	/// </summary>
	public bool RemoveObject(AIObject aio_)
	{
		if (false == AttackHelper.IsTrackableGroup(aio_.m_AIRecord.m_ObjectGroupEnum))
		{
			return true;
		}

		// Throws when the object's type has no bucket, which can happen for a type that
		// InitCategoryObjectDictionary did not create and AddObject never saw.
		if (false == m_ObjectTypeListDict.ContainsKey(aio_.m_AIRecord.m_ObjectTypeEnum))
		{
			throw new Exception();
		}

		// The class and type bucket results are not used for the return value; only the total
		// table decides it.
		bool bCCR = RemoveClassCategoryObject(aio_);
		bool bCCOR = m_ObjectTypeListDict[aio_.m_AIRecord.m_ObjectTypeEnum].Remove(aio_.m_IO.m_UniqueId);

		if (ObjectGroupEnum.HERO == aio_.m_AIRecord.m_ObjectGroupEnum)
		{
			bool removeRes = m_listHero.Remove(aio_.m_IO);
		}

		return m_dicTotalObject.Remove(aio_.m_IO.m_UniqueId);
	}

	public ushort GetSocialUnitLevel(ObjectTypeEnum type_)
	{ 
		ushort ret = 1;
		// TryGetValue overwrites ret with 0 on a miss, which is why the 1 is set again here.
		if (false == m_dicSocialUnitLevel.TryGetValue(type_, out ret))
		{
			//해당 사회 건물을 레벨 1짜리도 갖고있지 않다고 해도 1은 기본으로 갖고 있는 것으로 본다
			ret = 1;
		}
		
		return ret;
	}

	/// <summary>
	/// Sets the zone and picks the player mode from its type; a zone type not listed here leaves
	/// m_PlayerMode as it was.
	/// </summary>
	public void SetZone(Zone zone_)
	{
		m_Zone = zone_;
		switch (m_Zone.m_ZoneType)
		{
		case ZoneType.MyWorld:
			m_PlayerMode = PlayerMode.Normal;
			break;
		case ZoneType.FriendWorld:
			m_PlayerMode = PlayerMode.Friend;
			break;
		case ZoneType.LeagueAttackWorld:
		case ZoneType.LeagueBattleWorld:
		case ZoneType.WorldMapAttackWorld:
		case ZoneType.LeagueRevengeWorld:
			m_PlayerMode = PlayerMode.Attack;
			break;
		case ZoneType.MyWorldAttackWait:
		case ZoneType.FriendWorldAttackWait:
			m_PlayerMode = PlayerMode.Attack_Wait;
			break;
		}
	}

	/// <summary>
	/// Writes the name that OnClosedNet passes to a new session.
	/// </summary>
	public void SetLanguage(string str_)
	{
		m_LocalPrjName = str_;
	}

#region TestFunc
	
	/// <summary>
	/// Reconnects only when bForceLogIn is set. It makes a new session from the stored project id
	/// and name, binds the proxy to it and connects.
	/// </summary>
	public override void OnClosedNet()
	{
		if (false == GlobalProtocolDefine.bForceLogIn)
		{
			return;
		}
		
		// The session must be replaced before the bind, since _bind_ takes m_Session as it is at
		// that moment.
		dor = new UnityTcpSession(m_LocalProjectID, m_LocalPrjName);
		m_SessionProxy._bind_(m_Session);
		m_Session.Connect();
	}
#endregion
	
	/// <summary>
	/// Sets cash (m_iCash), not m_iGold.
	/// </summary>
	public void SetGoldSimple(int NewGold_)
	{
		m_iCash = NewGold_;
	}
	
	/// <summary>
	/// Returns cash (m_iCash), not m_iGold.
	/// </summary>
	public int GetGold()
	{
		return m_iCash;
	}

	/// <summary>
	/// Takes the amount from cash only when enough is there; an amount equal to the cash is allowed
	/// and leaves 0.
	/// </summary>
	public bool TrySimpleSubGold(int iNeedGold_)
	{
		if (m_iCash < iNeedGold_)
		{
			return false;
		}

		m_iCash -= iNeedGold_;

		return true;
	}

	/// <summary>
	/// Adds without any cap and returns the new cash total.
	/// </summary>
	public int AddCash(int addCash_)
	{
		m_iCash += addCash_;
		return m_iCash;
	}

	/// <summary>
	/// Works out the search fee from the rank tier and an item buff. reduceRateByItem_ receives the
	/// amount taken off, not the rate. For example a fee of 1000 with a 15 percent buff gives
	/// 1000*15 = 15000, times 0.01 is 150, so 850 is returned and 150 is reported.
	/// </summary>
	public int GetSearchFee(out int reduceRateByItem_)
	{
		reduceRateByItem_ = 0;
		// The rank points come from the game manager's active player, not from this instance.
		int point = MyGameManager.instance.m_ActivePlayer.m_iTempItemUseCount;
		
		int Grade = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(point);
		RankXml data = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetFromIndex(Grade);
		
		int searchFee = data.m_SearchFee;
		
		// A rate of 0 or below leaves the fee as the rank table gives it.
		int reduceRate = m_ItemManager.GetBuffSkillValue(BuffSkillTypeEnum.SEARCH_REDUCE, false);
		if (reduceRate > 0)
		{
			// Multiplied before scaling, so the percentage is taken on the whole product and the
			// float-to-int cast drops the fraction.
			int reduceAmount = searchFee * reduceRate;
			float ffff1 = (float)reduceAmount;
			float ffff2 = ffff1 * 0.01f;
			int i1 = (int)ffff2;

			searchFee -= i1;
			reduceRateByItem_ = i1;
		}

		return searchFee;
	}
	
	/// <summary>
	/// Maps the eight troop types to their template types; any other type gives NONE.
	/// </summary>
	public static ObjectTypeEnum GetTemplateTypeFromTroopType(ObjectTypeEnum troopType_)
	{
		if(ObjectTypeEnum.ARROWMAN == troopType_)
		{
			return ObjectTypeEnum.ARROWMAN_Template;
		}
		else if(ObjectTypeEnum.KNIGHT == troopType_)
		{
			return ObjectTypeEnum.KNIGHT_Template;
		}
		else if(ObjectTypeEnum.DRAGON == troopType_)
		{
			return ObjectTypeEnum.DRAGON_Template;
		}
		else if (ObjectTypeEnum.HEALER == troopType_)
		{
			return ObjectTypeEnum.HEALER_Template;
		}
		else if (ObjectTypeEnum.THIEF == troopType_)
		{
			return ObjectTypeEnum.THIEF_Template;
		}
		else if (ObjectTypeEnum.GOLREM == troopType_)
		{
			return ObjectTypeEnum.GOLREM_Template;
		}
		else if (ObjectTypeEnum.WALLBREAKER == troopType_)
		{
			return ObjectTypeEnum.WALLBREAKER_Template;
		}
		else if (ObjectTypeEnum.MAGICIAN == troopType_)
		{
			return ObjectTypeEnum.MAGICIAN_Template;
		}
		
		return ObjectTypeEnum.NONE;
	}
	
	public void OnBuyItemFromShop(ObjectTypeEnum objtype)
	{
	}

	/// <summary>
	/// Applies a castle level-up to the shop counters: each existing entry rises by 5 for a
	/// resource silo that is not a wall gate and by 1 otherwise. Then every CASTLE and WALLGATE
	/// shop item whose minimum castle level equals the new level gets an entry of 1, unless it
	/// already has one.
	/// </summary>
	public void OnUpgradeCastle(int inewlevel)
	{
		// The loop walks a snapshot of the entries, so writing new values into the live table does
		// not change the collection being enumerated.
		Dictionary<ObjectTypeEnum, int> copyshopitem = new Dictionary<ObjectTypeEnum,int>(m_DicComditionShopRefresh);
		
		foreach (KeyValuePair<ObjectTypeEnum, int> opair in copyshopitem)
		{
			// A type with no record also takes the default step of 1.
			int val = 1;
			if (m_DicComditionShopRefresh.ContainsKey(opair.Key))
			{
				
				AIRecordXml xml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(opair.Key);
				if(xml != null){
					if(xml.m_ObjectClassType != ObjectClassTypeEnum.WALLGATE){
						// For example a silo entry at 2 becomes 7, any other entry at 2 becomes 3.
						if(IsoObjectHelper.IsResourceSilo(xml.m_ObjectClassType)){
							val = 5;
						}
					}
				}
				
				m_DicComditionShopRefresh[opair.Key] = m_DicComditionShopRefresh[opair.Key] + val;
			}
		}

		// Items unlocked at this level are added after the increment pass, so a new entry starts
		// at 1 and is not raised in the same call.
		int iupgradecount = 0;
		List<ShopItemXml> itemArray_CASTLE_LEVEL = null;
		if (MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic.ContainsKey(ShopCategory.CASTLE))
		{
			itemArray_CASTLE_LEVEL = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic[ShopCategory.CASTLE];
			iupgradecount = itemArray_CASTLE_LEVEL.Count;
		}

		for (int i = 0; i < iupgradecount; i++)
		{
			// Only an exact match with the new level adds an item; items from lower levels missed
			// earlier are not added here.
			if (inewlevel == itemArray_CASTLE_LEVEL[i].m_iMinCastleLevel)
			{

				if (false == m_DicComditionShopRefresh.ContainsKey(itemArray_CASTLE_LEVEL[i].m_ObjType))
				{
					m_DicComditionShopRefresh.Add(itemArray_CASTLE_LEVEL[i].m_ObjType, 1);
				}
			}
		}

		// Same pass for the wall-gate category, reusing the same count and list variables after
		// resetting them.
		iupgradecount = 0;
		itemArray_CASTLE_LEVEL = null;
		if (MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic.ContainsKey(ShopCategory.WALLGATE))
		{
			itemArray_CASTLE_LEVEL = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_Dic[ShopCategory.WALLGATE];
			iupgradecount = itemArray_CASTLE_LEVEL.Count;
		}

		for (int i = 0; i < iupgradecount; i++)
		{
			if (inewlevel == itemArray_CASTLE_LEVEL[i].m_iMinCastleLevel)
			{
				
				if (false == m_DicComditionShopRefresh.ContainsKey(itemArray_CASTLE_LEVEL[i].m_ObjType))
				{
					m_DicComditionShopRefresh.Add(itemArray_CASTLE_LEVEL[i].m_ObjType, 1);
				}
			}
		}
		
	}
	
	/// <summary>
	/// Returns the first object of the troop's template type, or null when the type is not one of
	/// the eight troops or no such object is tracked.
	/// </summary>
	public AIObject GetAIObjAny(ObjectTypeEnum type_)
	{
		ObjectTypeEnum bType = GetTemplateTypeFromTroopType(type_);
		if(bType == ObjectTypeEnum.NONE)
		{
			return null;
		}
		
		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(bType);
		if (null == dic)
		{
			return null;
		}
		
		AIObject aio = null;
		// The loop stops after one entry, so with several objects the choice depends on dictionary
		// enumeration order.
		foreach(KeyValuePair<ulong, IsoObject> kvp in dic)
		{
			aio = kvp.Value.m_AIO;
			break;
		}

		return aio;
	}
	
	/// <summary>
	/// Gives the level of a troop type. For the zone's own player it comes from the template object
	/// on the map (0 when there is none); for any other player it comes from m_PlayerInfo.
	/// </summary>
	public int GetLevelAny_0me(ObjectTypeEnum type_)
	{
		//가상의 game client 인 m_Player가 생성될 당시 m_Zone은 null일수도 있어서
		bool amIme = false;
		// With no zone the instance cannot be the zone's own player, so the level comes from
		// m_PlayerInfo.
		if (m_Zone != null)
		{
			if (m_Zone.MyBF() == this)
			{
				amIme = true;
			}
		}
		
		if (amIme)
		{
			AIObject AIObjMask = GetAIObjAny(type_);
			if (AIObjMask != null)
			{
				return AIObjMask.Level;
			}	
			return 0;//0:notuse
		}
		else if(m_PlayerInfo != null)
		{
			// Reached only when this client is not the zone's own player; with a null m_PlayerInfo
			// the result is 0.
			return m_PlayerInfo.GetAIObjAnyLevel(type_);
		}
		
		return 0;
		
	}

	// The other names callers use for the members above.
	public Zone m_zone { get { return m_Zone; } set { m_Zone = value; } }
	/// <summary>
	/// These zone aliases all read and write the one field m_Zone; setting any of them does not
	/// update m_PlayerMode the way SetZone does.
	/// </summary>
	public Zone CurrentZone { get { return m_Zone; } set { m_Zone = value; } }
	public Zone m_CurrentZone { get { return m_Zone; } set { m_Zone = value; } }
	public Zone m_MyZone { get { return m_Zone; } set { m_Zone = value; } }
	public ItemManager ItemManager { get { return m_ItemManager; } set { m_ItemManager = value; } }
	public ItemManager czn { get { return m_ItemManager; } set { m_ItemManager = value; } }
	public ItemManager kItemManager { get { return m_ItemManager; } set { m_ItemManager = value; } }
	public ItemManager m_itemmanager { get { return m_ItemManager; } set { m_ItemManager = value; } }
	public ItemManager itemmgr { get { return m_ItemManager; } set { m_ItemManager = value; } }
	public ItemManager m_ItemMgr { get { return m_ItemManager; } set { m_ItemManager = value; } }
	public ItemManager itemmanager { get { return m_ItemManager; } set { m_ItemManager = value; } }
	public ItemManager item_manager { get { return m_ItemManager; } set { m_ItemManager = value; } }
	/// <summary>
	/// The property over the inherited session, which the constructor and OnClosedNet set.
	/// </summary>
	public UnityTcpSession dor { get { return m_Session; } set { m_Session = value; } }
	public CombatResult czm { get { return m_CombatResult; } set { m_CombatResult = value; } }
	public CombatResult combatresult { get { return m_CombatResult; } set { m_CombatResult = value; } }
	/// <summary>
	/// Every guild id alias here and below reads and writes the single field GuildID.
	/// </summary>
	public int GuildId { get { return GuildID; } set { GuildID = value; } }
	public int m_guildId { get { return GuildID; } set { GuildID = value; } }
	public int m_uGuildId { get { return GuildID; } set { GuildID = value; } }
	public int m_GuildID { get { return GuildID; } set { GuildID = value; } }
	public int m_Guild_id { get { return GuildID; } set { GuildID = value; } }
	public int m_GuildId { get { return GuildID; } set { GuildID = value; } }
	public int myGuildId { get { return GuildID; } set { GuildID = value; } }
	public int m_iGuildIndex { get { return GuildID; } set { GuildID = value; } }
	public int m_guildMarkId { get { return m_iGuildMarkId; } set { m_iGuildMarkId = value; } }
	public GuildPositionEnum m_eGuildPosition { get { return m_GuildPosition; } set { m_GuildPosition = value; } }
	public GuildMemberStateEnum GuildMemberState { get { return m_GuildMemberState; } set { m_GuildMemberState = value; } }
	public GuildMemberStateEnum myGuildState { get { return m_GuildMemberState; } set { m_GuildMemberState = value; } }
	public PlayerInfo m_playerInfo { get { return m_PlayerInfo; } set { m_PlayerInfo = value; } }
	public PlayerInfo MyPlayerInfo { get { return m_PlayerInfo; } set { m_PlayerInfo = value; } }
	public string playerName { get { return m_NickName; } set { m_NickName = value; } }
	public string m_PlayerName { get { return m_NickName; } set { m_NickName = value; } }
	public string m_sName { get { return m_NickName; } set { m_NickName = value; } }
	public string m_Name { get { return m_NickName; } set { m_NickName = value; } }
	/// <summary>
	/// Direct writes through these gold and lumber aliases skip the capacity cap that AddResource
	/// applies.
	/// </summary>
	public int m_Gold { get { return m_iGold; } set { m_iGold = value; } }
	public int Gold { get { return m_iGold; } set { m_iGold = value; } }
	public int gold { get { return m_iGold; } set { m_iGold = value; } }
	public int m_ui64Gold { get { return m_iGold; } set { m_iGold = value; } }
	public int m_Lumber { get { return m_iLumber; } set { m_iLumber = value; } }
	public int Lumber { get { return m_iLumber; } set { m_iLumber = value; } }
	public int m_iWood { get { return m_iLumber; } set { m_iLumber = value; } }
	public int Wood { get { return m_iLumber; } set { m_iLumber = value; } }
	public int m_ui64Wood { get { return m_iLumber; } set { m_iLumber = value; } }
	public bool m_IsShieldOn { get { return m_bShield; } set { m_bShield = value; } }
	public bool m_HasShield { get { return m_bShield; } set { m_bShield = value; } }
	public float m_fShieldTimer { get { return m_fShieldLeftTime; } set { m_fShieldLeftTime = value; } }
	public float m_ShieldTime { get { return m_fShieldLeftTime; } set { m_fShieldLeftTime = value; } }
	public int m_WinCount { get { return m_iLeagueWinCount; } set { m_iLeagueWinCount = value; } }
	public int m_LoseCount { get { return m_iLeagueLoseCount; } set { m_iLeagueLoseCount = value; } }
	/// <summary>
	/// These setters replace the whole table, so the bucket tables would no longer be the ones
	/// InitCategoryObjectDictionary and AddObject filled.
	/// </summary>
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_OBJS { get { return m_ObjectTypeListDict; } set { m_ObjectTypeListDict = value; } }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_ObjectTypeEnumDic { get { return m_ObjectTypeListDict; } set { m_ObjectTypeListDict = value; } }
	public Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> m_ClassTypeListDict { get { return m_OBJSs; } set { m_OBJSs = value; } }
	public Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> m_ObjectClassTypeEnumDic { get { return m_OBJSs; } set { m_OBJSs = value; } }
	public ItemManager GetItemManager() { return m_ItemManager; }
	/// <summary>
	/// The lookup aliases below return exactly what GetAllObjectByCategory returns, null included
	/// for a missing or empty bucket.
	/// </summary>
	public Dictionary<ulong, IsoObject> GetIsoObjMapT(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetIsoObjectDicByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjDicByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetIsoObjectsByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjectListByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjDictByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	/// <summary>
	/// One of several dbf overloads; the argument types choose between this one, the class-type
	/// one, the capacity one and the resource-reward one.
	/// </summary>
	public Dictionary<ulong, IsoObject> dbf(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjDicByClass(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetIsoObjectsByClassType(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjectListByClassType(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> dbf(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	/// <summary>
	/// Returns true for any type, as AddResource(ObjectTypeEnum, int) does.
	/// </summary>
	public bool AddRscToSilo(ObjectTypeEnum type_, int plus_) { return AddResource(type_, plus_); }
	/// <summary>
	/// Returns the amount counted as added, as the RscTypeEnum overload of AddResource does.
	/// </summary>
	public int IncreaseRsc(RscTypeEnum resType_, int plus_) { return AddResource(resType_, plus_); }
	// Stored amount first, then capacity.
	public void dbf(ObjectTypeEnum type_, out int cur_, out int cap_) { GetBuildingCapacityByRscType(type_, out cap_, out cur_); }
	// Capacity first, then the stored amount (ShopItemBase.GetRscAmount: the 100% item buys capacity - stored).
	public void GetResource(ObjectTypeEnum type_, out int cap_, out int cur_) { GetBuildingCapacityByRscType(type_, out cap_, out cur_); }
	public Dictionary<ulong, IsoObject> GetObjDataByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetBuildingListByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetLocalObjects(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetBuildList(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> mli(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjectsOfType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjsByType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetListObj(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetIsoObjects(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjectDic(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjListByObjectTypeEnum(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetMyObjListByObjType(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetListIsoObject(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetIsoObjectList(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetBuildList(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetListObj(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjListByClassType(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	// Cash (m_iCash): the amount, spending it when there is enough (as TrySimpleSubGold) and adding to it.
	public int cash { get { return m_iCash; } }
	/// <summary>
	/// Each of these getters reads cash directly.
	/// </summary>
	public int GetCash() { return m_iCash; }
	public int GetCurrentCash() { return m_iCash; }
	public int GetCashPoint() { return m_iCash; }
	public int GetCashCount() { return m_iCash; }
	public int GetMyCash() { return m_iCash; }
	/// <summary>
	/// All five spending names go through TrySimpleSubGold, so they refuse an amount larger than
	/// the cash and change nothing then.
	/// </summary>
	public bool DecreaseCash(int cash_) { return TrySimpleSubGold(cash_); }
	public bool UseCash(int cash_) { return TrySimpleSubGold(cash_); }
	public bool SubCashActivePlayerOnly(int cash_) { return TrySimpleSubGold(cash_); }
	public bool CheckAndPayCash(int cash_) { return TrySimpleSubGold(cash_); }
	public bool OnPayCash(int cash_) { return TrySimpleSubGold(cash_); }
	/// <summary>
	/// Adds without a cap and returns the new cash total.
	/// </summary>
	public int IncCashMine(int cash_) { return AddCash(cash_); }
	// Item, inventory and buff state all live in m_ItemManager.
	public ItemManager m_ItemList { get { return m_ItemManager; } }
	public ItemManager m_Items { get { return m_ItemManager; } }
	public ItemManager myPlayer { get { return m_ItemManager; } }
	public ItemManager m_kInven { get { return m_ItemManager; } }
	public ItemManager m_InvenData { get { return m_ItemManager; } }
	public ItemManager gachaInven { get { return m_ItemManager; } }
	public ItemManager m_ItemInfo { get { return m_ItemManager; } }
	public ItemManager m_InvenInfo { get { return m_ItemManager; } }
	public ItemManager m_Inventory { get { return m_ItemManager; } }
	public ItemManager item { get { return m_ItemManager; } }
	public ItemManager siloItemManager { get { return m_ItemManager; } }
	public ItemManager m_UsingGachaItemInfo { get { return m_ItemManager; } }
	public ItemManager m_UsingItemInfo { get { return m_ItemManager; } }
	public ItemManager m_MyShopItemList { get { return m_ItemManager; } }
	public ItemManager m_GachaItemList { get { return m_ItemManager; } }
	public ItemManager m_UsingGachaItemDb { get { return m_ItemManager; } }
	public ItemManager m_PlayerData { get { return m_ItemManager; } }
	public ItemManager m_PlayerDataManager { get { return m_ItemManager; } }
	public ItemManager m_BuffSkillManager { get { return m_ItemManager; } }
	public ItemManager buff_skill { get { return m_ItemManager; } }
	/// <summary>
	/// Further gold and lumber names, including the capacity fields below; none of these setters
	/// applies the capacity cap.
	/// </summary>
	public int currentResourceGold { get { return m_iGold; } set { m_iGold = value; } }
	public int m_iSiloRscGold { get { return m_iGold; } set { m_iGold = value; } }
	public int currentResourceWood { get { return m_iLumber; } set { m_iLumber = value; } }
	public int m_NativeCurrentLumber { get { return m_iLumber; } set { m_iLumber = value; } }
	public int m_iSiloRscLumber { get { return m_iLumber; } set { m_iLumber = value; } }
	public int currentMaxResourceGold { get { return m_iSaveCapacityGold; } set { m_iSaveCapacityGold = value; } }
	public int m_NativeMaxSiloStorage { get { return m_iSaveCapacityGold; } set { m_iSaveCapacityGold = value; } }
	public int currentMaxResourceWood { get { return m_iSaveCapacityLumber; } set { m_iSaveCapacityLumber = value; } }
	public int m_NativeMaxLumberSiloStorage { get { return m_iSaveCapacityLumber; } set { m_iSaveCapacityLumber = value; } }
	public int medal { get { return m_iMedal; } set { m_iMedal = value; } }
	// The player of the current zone, or the one on the given side of it.
	public GameClient GetGameClient() { return m_Zone.MyBF(); }
	/// <summary>
	/// The side is picked by Relation; the zone decides which client sits on it.
	/// </summary>
	public GameClient GetGameClient(Relation relation_) { return m_Zone.GetBF(relation_); }
	public GameClient GetGameClientByCampRelation(Relation relation_) { return m_Zone.GetBF(relation_); }
	public CombatResult m_CurrentBattleInfo { get { return m_CombatResult; } set { m_CombatResult = value; } }
	public CombatResult m_LastBranch { get { return m_CombatResult; } set { m_CombatResult = value; } }
	public Dictionary<ulong, IsoObject> GetIsoObjectTypes(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjects(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> Dic_MyPlayerObjectLists(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetParentObjList(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetBasicObjList(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetHeroAIDic(ObjectTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjects(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetAllObjsAsRefClassType(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetClassTypeList(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> m_ObjectList { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> m_IOlist { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> m_LocalObjects { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> m_ClientBasicObjCollection { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> zoneObject { get { return m_dicTotalObject; } }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_objectOwnDic { get { return m_ObjectTypeListDict; } }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_DcIsoObejct { get { return m_ObjectTypeListDict; } }
	/// <summary>
	/// Passes the call on to the current zone, which must be set.
	/// </summary>
	public void OnEnterZone() { m_Zone.OnEnterZone(); }

	// Names callers use for the zone the player is in (its object tables, relations and type).
	public Zone czx { get { return m_Zone; } }
	public Zone m_PlayerEnv { get { return m_Zone; } }
	public Zone m_PlayState { get { return m_Zone; } }
	public Zone m_VisitorData { get { return m_Zone; } }
	public Zone kAIManager { get { return m_Zone; } }
	public Zone relationManager { get { return m_Zone; } }
	public Zone isoObjects { get { return m_Zone; } }
	public Zone m_IsoObjInfo { get { return m_Zone; } }
	public Zone defenceAI { get { return m_Zone; } }
	public Zone PlayerCityTile { get { return m_Zone; } }
	public Zone m_MyzoneState { get { return m_Zone; } }
	public Zone m_BattleRecord { get { return m_Zone; } }
	public Zone m_MyZoneProxy { get { return m_Zone; } }
	public Zone zoneinfo { get { return m_Zone; } }
	public Zone playAlgorithmMan { get { return m_Zone; } }
	public Zone CampHeroState { get { return m_Zone; } }
	public Zone m_BattleData { get { return m_Zone; } }
	public Zone m_MyData { get { return m_Zone; } }
	/// <summary>
	/// Like the other zone questions here, this needs a zone; only IsSelfZone and IsRelation test
	/// for null.
	/// </summary>
	public bool isGuestUser() { return m_Zone.IsGuest(); }
	/// <summary>
	/// Reads and writes the flag on the current zone, not on this client.
	/// </summary>
	public bool m_NoAttack { get { return m_Zone.m_NoAttack; } set { m_Zone.m_NoAttack = value; } }
	/// <summary>
	/// All three names run SetZone, so the player mode follows the zone type.
	/// </summary>
	public void AddZone(Zone zone_) { SetZone(zone_); }
	public void SetRelationToZone(Zone zone_) { SetZone(zone_); }
	public void ReplayCopyPlayerToZone(Zone zone_) { SetZone(zone_); }
	public bool IsSelfZone() { return m_Zone != null && m_Zone.IsMyZone(); }
	/// <summary>
	/// An is-test is false for a null zone, so with no zone the client counts as neither replay nor
	/// battle.
	/// </summary>
	public bool IsReplayMode() { return m_Zone is ReplayZone; }
	public bool m_IsReplayRunning { get { return IsReplayMode(); } }
	public bool is_replay { get { return IsReplayMode(); } }
	public bool IsThisReplaySimulation() { return IsReplayMode(); }
	public bool IsBattleMode() { return m_Zone is BattleZone; }
	// The live client drives its units; a replay only plays recorded (sim) states.
	public bool isHost { get { return !IsReplayMode(); } }
	// Sim mode: the live battle the client simulates and records (deployed units are recorded then).
	public bool IsSimMode() { return IsBattleMode(); }
	/// <summary>
	/// The inverse of IsReplayMode, so a missing zone counts as real mode.
	/// </summary>
	public bool IsRealMode() { return !IsReplayMode(); }

	// Names callers use for the battle's result keeper (kills, skills and deploys end up there).
	public CombatResult m_WarInfoManager { get { return m_CombatResult; } }
	public CombatResult m_GameResultChecker { get { return m_CombatResult; } }
	public CombatResult playset { get { return m_CombatResult; } }
	public CombatResult m_MissionManager { get { return m_CombatResult; } }
	public CombatResult m_SkillObserver { get { return m_CombatResult; } }
	public CombatResult m_LocalBattleManager { get { return m_CombatResult; } }
	public CombatResult m_Castle { get { return m_CombatResult; } }
	public CombatResult MapInfo { get { return m_CombatResult; } }
	/// <summary>
	/// Another name for m_PlayerInfo, read-only.
	/// </summary>
	public PlayerInfo m_kVeteranInfo { get { return m_PlayerInfo; } }

	// Names callers use for the object tables and lists.
	public Dictionary<ulong, IsoObject> czt { get { return m_dicTotalObject; } }
	/// <summary>
	/// Read-only names for the total table; they return the live table, so changes through them
	/// bypass AddObject and RemoveObject.
	/// </summary>
	public Dictionary<ulong, IsoObject> m_BuildList { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> m_EveryCivilListDict { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> m_IsoObjectPool { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> m_CachedMyHide { get { return m_dicTotalObject; } }
	public Dictionary<ulong, IsoObject> m_gameObjectList { get { return m_dicTotalObject; } }
	public Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> m_IncludeObjectClassOwn { get { return m_OBJSs; } }
	public Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> m_Monsters { get { return m_OBJSs; } }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> m_oMonsters { get { return m_ObjectTypeListDict; } }
	/// <summary>
	/// Names for the hero list itself, not a copy.
	/// </summary>
	public List<IsoObject> m_List { get { return m_listHero; } }
	public List<IsoObject> m_MoveUnitIsoObjectList { get { return m_listHero; } }
	public List<IsoObject> m_Troop { get { return m_listHero; } }
	/// <summary>
	/// Collects outer walls and then inner walls into a new list on every read, so changing the
	/// list leaves the tables as they are.
	/// </summary>
	public List<IsoObject> m_WallList
	{
		get
		{
			List<IsoObject> walls = new List<IsoObject>();
			// A class with no bucket or an empty one adds nothing.
			foreach (ObjectClassTypeEnum cls in new ObjectClassTypeEnum[] { ObjectClassTypeEnum.OUTERWALL, ObjectClassTypeEnum.INNERWALL })
			{
				Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(cls);
				if (null != dic)
					walls.AddRange(dic.Values);
			}
			return walls;
		}
	}
	/// <summary>
	/// These four names all run AddObject with its duplicate and group checks.
	/// </summary>
	public bool AddIsoObject(AIObject aio_) { return AddObject(aio_); }
	public bool PushObject(AIObject aio_) { return AddObject(aio_); }
	public bool AddObjByRead(AIObject aio_) { return AddObject(aio_); }
	public bool CreateAIObject(AIObject aio_) { return AddObject(aio_); }
	/// <summary>
	/// These four names all run RemoveObject, which can throw for a type without a bucket.
	/// </summary>
	public bool RemoveIsoObject(AIObject aio_) { return RemoveObject(aio_); }
	public bool DeleteObjByWrite(AIObject aio_) { return RemoveObject(aio_); }
	public bool DestroyAIObject(AIObject aio_) { return RemoveObject(aio_); }
	public bool RemoveByKeyIData(AIObject aio_) { return RemoveObject(aio_); }
	/// <summary>
	/// This and the other self-returning members below return this same instance.
	/// </summary>
	public GameClient m_IsoPlayer { get { return this; } }
	/// <summary>
	/// Needs m_ItemManager, so it throws when InitNetwork has not run.
	/// </summary>
	public List<UsingGachaItem> GetUsingGachaItems() { return m_ItemManager.m_UsingItems; }
	public Dictionary<ulong, IsoObject> GetSpawnObjects() { return m_dicTotalObject; }
	/// <summary>
	/// Returns the other side's live hero list; it throws when the zone or that side's client is
	/// missing.
	/// </summary>
	public List<IsoObject> GetIfHasUnit(Relation relation_) { return GetGameClient(relation_).m_listHero; }
	/// <summary>
	/// Counts the enemy side's tracked objects of the type, not their m_Counter values; 0 when that
	/// bucket is missing or empty.
	/// </summary>
	public int GetEnemyCountByType(ObjectTypeEnum type_)
	{
		Dictionary<ulong, IsoObject> dic = GetGameClient(Relation.ENEMY).GetAllObjectByCategory(type_);
		return null == dic ? 0 : dic.Count;
	}
	public List<UsingGachaItem> GetMyCampUnits() { return m_ItemManager.m_UsingItems; }
	/// <summary>
	/// Two names for the friend manager made with the instance.
	/// </summary>
	public FriendManager MyFriendInfo { get { return m_FriendManager; } }
	public FriendManager m_Friends { get { return m_FriendManager; } }

	/// <summary>
	/// Empties the object tables before a zone's objects are read in again, and makes the buckets
	/// anew.
	/// </summary>
	public void ResetZoneData()
	{
		// The order matters: InitCategoryObjectDictionary only adds missing buckets, so without
		// the clears the old buckets and their objects would survive.
		m_dicTotalObject.Clear();
		m_ObjectTypeListDict.Clear();
		m_OBJSs.Clear();
		m_listHero.Clear();
		// Re-creating the buckets keeps RemoveObject from throwing for objects of the pre-created
		// types after a reset.
		InitCategoryObjectDictionary();
	}

	// Level and experience (AddMixExp raises m_iLeagueWinStreakCount as the level).
	public int m_iLevel { get { return m_iLeagueWinStreakCount; } set { m_iLeagueWinStreakCount = (ushort)value; } }
	/// <summary>
	/// The setters cast to ushort, so a value outside 0 to 65535 does not keep its number.
	/// </summary>
	public int Level { get { return m_iLeagueWinStreakCount; } set { m_iLeagueWinStreakCount = (ushort)value; } }
	public int m_Level { get { return m_iLeagueWinStreakCount; } set { m_iLeagueWinStreakCount = (ushort)value; } }
	/// <summary>
	/// Read-only level names for the same field.
	/// </summary>
	public int lev { get { return m_iLeagueWinStreakCount; } }
	public int ilv { get { return m_iLeagueWinStreakCount; } }
	public int playerLevel { get { return m_iLeagueWinStreakCount; } }
	public int m_townHall { get { return m_iLeagueWinStreakCount; } }
	public int m_GameUserLevel { get { return m_iLeagueWinStreakCount; } }
	/// <summary>
	/// Raw access to the experience total and threshold; writing them runs no level-up.
	/// </summary>
	public int m_iCurrentExp { get { return m_iItemUseCount; } set { m_iItemUseCount = value; } }
	public int m_iCurExp { get { return m_iItemUseCount; } set { m_iItemUseCount = value; } }
	public int m_iLevelUpExp { get { return m_iItemUseNeedExp; } set { m_iItemUseNeedExp = value; } }
	/// <summary>
	/// Sets the total without the level-up loop; AddMixExp is the path that raises levels.
	/// </summary>
	public void SetExp(int exp_) { m_iItemUseCount = exp_; }
	/// <summary>
	/// Both names add experience through AddMixExp, level-ups included.
	/// </summary>
	public void PlusPoint(int exp_) { AddMixExp(exp_); }
	public void AddUpgradeExp(int exp_) { AddMixExp(exp_); }

	// Honor (rank) points: the rank tier is looked up from m_iTempItemUseCount (GetSearchFee).
	public int HonorPoint { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	/// <summary>
	/// Every honour, trophy and league-mark name reads and writes m_iTempItemUseCount, the value
	/// GetSearchFee looks up the rank tier from.
	/// </summary>
	public int m_HonorPoint { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	public int m_iHonorPoint { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	public int m_iMyHonorPoint { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	public int honor_point { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	public int trophyPoint { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	public int m_Trophy { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	public int m_LeagueMark { get { return m_iTempItemUseCount; } set { m_iTempItemUseCount = value; } }
	/// <summary>
	/// Another name for the league win count.
	/// </summary>
	public int m_iMyAttackWin { get { return m_iLeagueWinCount; } set { m_iLeagueWinCount = value; } }

	// Gacha tokens, medals, stamina and the names callers use for them.
	public int m_iNumGachaToken;
	/// <summary>
	/// All token names read and write m_iNumGachaToken.
	/// </summary>
	public int m_GachaToken { get { return m_iNumGachaToken; } set { m_iNumGachaToken = value; } }
	public int numGachaToken { get { return m_iNumGachaToken; } set { m_iNumGachaToken = value; } }
	public int m_iToken { get { return m_iNumGachaToken; } set { m_iNumGachaToken = value; } }
	public int Token { get { return m_iNumGachaToken; } set { m_iNumGachaToken = value; } }
	public int m_iCurGachaToken { get { return m_iNumGachaToken; } set { m_iNumGachaToken = value; } }
	public int dal { get { return m_iNumGachaToken; } set { m_iNumGachaToken = value; } }
	/// <summary>
	/// Sets the token count outright.
	/// </summary>
	public void SetGachaTokenInControl(int token_) { m_iNumGachaToken = token_; }
	public int m_NormalMedal { get { return m_iMedal; } set { m_iMedal = value; } }
	public int NormalMedal { get { return m_iMedal; } set { m_iMedal = value; } }
	public int m_iNormalMedal { get { return m_iMedal; } set { m_iMedal = value; } }
	/// <summary>
	/// Kept apart from m_iMedal, which holds normal medals.
	/// </summary>
	public int GoldMedal;
	public int goldmedal { get { return GoldMedal; } set { GoldMedal = value; } }
	/// <summary>
	/// Stamina and the time left until it is full, read under several names below.
	/// </summary>
	public int m_iStamina;
	public float m_fStaminaTimer;
	public int m_Stamina { get { return m_iStamina; } set { m_iStamina = value; } }
	public float m_StaminaChargingTime { get { return m_fStaminaTimer; } set { m_fStaminaTimer = value; } }
	public float m_RestoreRemainTime { get { return m_fStaminaTimer; } set { m_fStaminaTimer = value; } }
	/// <summary>
	/// Lowers stamina without a floor.
	/// </summary>
	public void DecreaseHeart(int heart_) { m_iStamina -= heart_; }
	public float m_ShieldEndTime { get { return m_fShieldLeftTime; } set { m_fShieldLeftTime = value; } }
	/// <summary>
	/// The int seconds are stored as a float.
	/// </summary>
	public void SetShieldTime(int time_) { m_fShieldLeftTime = time_; }

	// Guild: unique key, id, name, position and state as the guild replies give them.
	public int dav;
	public string m_GuildName;
	/// <summary>
	/// Another name over GuildID.
	/// </summary>
	public int daw { get { return GuildID; } set { GuildID = value; } }
	public string dax { get { return m_GuildName; } set { m_GuildName = value; } }
	public string m_guildName { get { return m_GuildName; } set { m_GuildName = value; } }
	public string m_Guild { get { return m_GuildName; } set { m_GuildName = value; } }
	public GuildPositionEnum day { get { return m_GuildPosition; } set { m_GuildPosition = value; } }
	public GuildMemberStateEnum daz { get { return m_GuildMemberState; } set { m_GuildMemberState = value; } }
	public string czz { get { return m_NickName; } set { m_NickName = value; } }

	// Resources: cash (gems, diamonds), medals, gold and lumber.
	public int m_Gem { get { return m_iCash; } set { m_iCash = value; } }
	/// <summary>
	/// Both names read cash.
	/// </summary>
	public int GetBalanceDiaMonD() { return m_iCash; }
	public int GetTotalPayCash() { return m_iCash; }
	/// <summary>
	/// Both setters replace the cash total outright.
	/// </summary>
	public void ApplyDiamond(int cash_) { m_iCash = cash_; }
	public void dbg(int cash_) { m_iCash = cash_; }
	// Adds a reward to a resource and gives the new total.
	public int dbf(RscTypeEnum resType_, int plus_) { AddResource(resType_, plus_); return GetRscAmount(resType_); }
	/// <summary>
	/// These names spend cash through TrySimpleSubGold despite their resource-style names.
	/// </summary>
	public bool UseRsc(int cash_) { return TrySimpleSubGold(cash_); }
	public bool SubRscUpdateUI(int cash_) { return TrySimpleSubGold(cash_); }
	public bool AddEnergy(int cash_) { return TrySimpleSubGold(cash_); }
	public bool ItemReduceResource(int cash_) { return TrySimpleSubGold(cash_); }
	/// <summary>
	/// The two-argument overload subtracts the given resource through AddResourceWithoutServerSave
	/// instead of spending cash.
	/// </summary>
	public bool ItemReduceResource(RscTypeEnum resType_, int minus_) { return AddResourceWithoutServerSave(resType_, minus_); }
	public bool SubRsc(RscTypeEnum resType_, int minus_) { return AddResourceWithoutServerSave(resType_, minus_); }
	public bool BuyItem(RscTypeEnum resType_, int minus_) { return AddResourceWithoutServerSave(resType_, minus_); }
	public bool DecreaseRsc(RscTypeEnum resType_, int minus_) { return AddResourceWithoutServerSave(resType_, minus_); }
	public bool CalculateRsc(RscTypeEnum resType_, int minus_) { return AddResourceWithoutServerSave(resType_, minus_); }
	/// <summary>
	/// Maps the silo type to its resource and subtracts from it.
	/// </summary>
	public bool DecreaseSiloRsc(ObjectTypeEnum type_, int minus_) { return AddResourceWithoutServerSave(type_, minus_); }
	/// <summary>
	/// Adds to a silo type's resource; returns true in every case.
	/// </summary>
	public bool RefundRscByWithdrawLimit(ObjectTypeEnum type_, int plus_) { return AddResource(type_, plus_); }
	/// <summary>
	/// Returns the field after the add. In the own world the silos take gold and lumber and the
	/// field is not changed, so the value returned is the field as it stood.
	/// </summary>
	public int UpdatePlayerRsc(RscTypeEnum resType_, int plus_) { AddResource(resType_, plus_); return GetRscAmount(resType_); }
	/// <summary>
	/// Read-only gold and lumber totals.
	/// </summary>
	public int BankRsc { get { return m_iGold; } }
	public int LumberHouseRsc { get { return m_iLumber; } }
	public int m_Elixir { get { return m_iLumber; } set { m_iLumber = value; } }
	/// <summary>
	/// Both setters replace the gold total without the capacity cap.
	/// </summary>
	public void SetGoldInControl(int gold_) { m_iGold = gold_; }
	public void OnCostGold(int remainGold_) { m_iGold = remainGold_; }
	/// <summary>
	/// Capacity names; the cap applies the next time AddResource adds gold or lumber outside the
	/// own world.
	/// </summary>
	public int m_iLevelCapacityGold { get { return m_iSaveCapacityGold; } set { m_iSaveCapacityGold = value; } }
	public int m_iLevelCapacityLumber { get { return m_iSaveCapacityLumber; } set { m_iSaveCapacityLumber = value; } }
	/// <summary>
	/// Both names fill capacity first and then the stored amount.
	/// </summary>
	public void GetSiloRsc(ObjectTypeEnum type_, out int cap_, out int cur_) { GetBuildingCapacityByRscType(type_, out cap_, out cur_); }
	public void GetCurrentRscStorage(ObjectTypeEnum type_, out int cap_, out int cur_) { GetBuildingCapacityByRscType(type_, out cap_, out cur_); }

	/// <summary>
	/// Returns the field for cash, medals, gold or lumber, and 0 for any other type.
	/// </summary>
	public int GetRscAmount(RscTypeEnum resType_)
	{
		switch (resType_)
		{
		case RscTypeEnum.RSC_CASH: return m_iCash;
		case RscTypeEnum.RSC_NORMAL_MEDAL: return m_iMedal;
		case RscTypeEnum.RSC_GOLD: return m_iGold;
		case RscTypeEnum.RSC_LUMBER: return m_iLumber;
		}
		return 0;
	}

	/// <summary>
	/// The server sends the absolute amount of a resource, not a change; it replaces the stored one.
	/// Gold and lumber are what the silos hold (GameMenuManager.UpdateMyInfo counts them there), so
	/// the silos take the difference.
	/// </summary>
	public int SetMinerals(RscTypeEnum resType_, int total_)
	{
		// Only gold and lumber send the difference to the silos. For example the field at 300 and
		// a total of 500 adds 200, while a total of 100 takes 200 off the gold silo type.
		if (resType_ == RscTypeEnum.RSC_GOLD || resType_ == RscTypeEnum.RSC_LUMBER)
		{
			// The difference is taken against the field, which in the own world can differ from
			// what the silos hold.
			int diff_ = total_ - GetRscAmount(resType_);
			// A difference of 0 touches neither silos nor fields here.
			if (diff_ > 0)
				AddResource(resType_, diff_);
			else if (diff_ < 0)
				DecreaseSiloRsc(resType_ == RscTypeEnum.RSC_GOLD ? ObjectTypeEnum.RSC_SILO_GOLD : ObjectTypeEnum.RSC_SILO_LUMBER, -diff_);
		}
		// The field is then set to the total whatever the add or subtract did, so a total above
		// the capacity is stored as given.
		switch (resType_)
		{
		case RscTypeEnum.RSC_CASH: m_iCash = total_; break;
		case RscTypeEnum.RSC_NORMAL_MEDAL: m_iMedal = total_; break;
		case RscTypeEnum.RSC_GOLD: m_iGold = total_; break;
		case RscTypeEnum.RSC_LUMBER: m_iLumber = total_; break;
		}
		// Returns the total it was given, not a value read back.
		return total_;
	}
	/// <summary>
	/// Returns true in every case.
	/// </summary>
	public bool UpdateMinerals(RscTypeEnum resType_, int total_) { SetMinerals(resType_, total_); return true; }
	// What the visited player holds of a resource, copied into the friend zone.
	public int GetDestroyedRscByType(RscTypeEnum resType_) { return GetRscAmount(resType_); }
	/// <summary>
	/// Sets the gold or lumber capacity for a silo type and returns true; any other type changes
	/// nothing and returns false.
	/// </summary>
	public bool ChangeSiloCapacity(ObjectTypeEnum type_, int capacity_)
	{
		RscTypeEnum resType = GetResourceTypeFromObjectType(type_);
		if (RscTypeEnum.RSC_GOLD == resType)
			m_iSaveCapacityGold = capacity_;
		else if (RscTypeEnum.RSC_LUMBER == resType)
			m_iSaveCapacityLumber = capacity_;
		else
			return false;
		return true;
	}
	/// <summary>
	/// Capacity first, then the stored amount, as GetBuildingCapacityByRscType fills them.
	/// </summary>
	public void GetNumOfMaxAndBuilt(ObjectTypeEnum type_, out int cap_, out int cur_) { GetBuildingCapacityByRscType(type_, out cap_, out cur_); }
	/// <summary>
	/// Forwards to GetSearchFee; reduce_ is the amount taken off.
	/// </summary>
	public int GetSearchCostGold(out int reduce_) { return GetSearchFee(out reduce_); }

	// What the server reports about the player and the client counts of its buildings.
	public ushort m_ZoneNo;
	public bool m_TutorialDone;
	public ushort m_iCastleID;
	public ushort m_n4IdSeq;
	public int m_iScore;
	public int m_zoneBattleTicket;
	public int m_iWarResultTokens;
	public int m_Resource;
	public int m_Power;
	public int m_AcquirableGold;
	public int m_AcquirableLumber;
	public int m_iCapacity;
	public int m_iBuildingCapacity;
	public int m_iWallCapacity;
	public int m_iUseBuildingCapacity;
	public int m_iUseWallCapacity;
	/// <summary>
	/// Adds without a cap.
	/// </summary>
	public void AddPower(int power_) { m_Power += power_; }
	/// <summary>
	/// Another name over the gacha token count.
	/// </summary>
	public int m_TokenMedal { get { return m_iNumGachaToken; } set { m_iNumGachaToken = value; } }
	public int m_iTargetBuildingID;
	public int m_iPrevRankScore;
	public int m_iInviteCount;
	/// <summary>
	/// These three setters store the value as given.
	/// </summary>
	public void SetTargetBuildingID(int buildingId_) { m_iTargetBuildingID = buildingId_; }
	public void SetPrevRankScore(int score_) { m_iPrevRankScore = score_; }
	public void UpdateContriInfo(int inviteCount_) { m_iInviteCount = inviteCount_; }
	// Logs the resource amount a reply reports, to compare it with the client's.
	public void DebugResource(int resource_) { Debug.Log("server resource: " + resource_ + ", gold " + m_iGold + ", lumber " + m_iLumber); }

	// The player's mode, under the names callers use for it.
	public GameClient m_GameMode { get { return this; } }
	/// <summary>
	/// Mode names that return this instance.
	/// </summary>
	public GameClient m_UserBase { get { return this; } }
	public GameClient m_PlayMode { get { return this; } }
	/// <summary>
	/// Both tests read m_PlayerMode, which SetZone and SetPlayerMode set.
	/// </summary>
	public bool IsVisitMode() { return PlayerMode.Friend == m_PlayerMode; }
	public bool IsAttackMode() { return PlayerMode.Attack == m_PlayerMode; }
	public bool isReplayPlay() { return IsReplayMode(); }
	// A recording is made by the attacking player; the defender is the opponent (m_OpponentPlayerInfo).
	public ulong GetAttackerId() { return m_PlayerDbKey; }
	// The opponent is the zone's other player: a battle zone keeps this player on its enemy side and
	// loads the attacked village (its owner's key and name) into the copied player on the other.
	public GameClient m_OpponentPlayerInfo { get { GameClient enemy = GetGameClient(Relation.ENEMY); return enemy == this ? GetGameClient(Relation.ME) : enemy; } }
	/// <summary>
	/// Returns this same instance.
	/// </summary>
	public GameClient GetPlayerInfo() { return this; }
	/// <summary>
	/// The inherited database key, the same value GetAttackerId returns.
	/// </summary>
	public ulong GetPlayerId() { return m_PlayerDbKey; }
	public string m_name { get { return m_NickName; } }
	public int m_honorPoint { get { return m_iTempItemUseCount; } }
	/// <summary>
	/// Throws when the zone has no client on the enemy side or on the ME side it falls back to.
	/// </summary>
	public ulong GetDefenderId() { return m_OpponentPlayerInfo.GetPlayerId(); }
	/// <summary>
	/// False when there is no zone.
	/// </summary>
	public bool IsRelation(Relation relation_) { return m_Zone != null && m_Zone.m_Relation == relation_; }
	public Zone m_Exp { get { return m_Zone; } }
	/// <summary>
	/// The shared object manager of the map, not one owned by this client.
	/// </summary>
	public IsoObjectManager m_IsoObjectManager { get { return IsoMapManager.instance.m_IsoObjectManager; } }
	public GameClient m_ObjectManager { get { return this; } }
	public GameClient isomap { get { return this; } }
	public Dictionary<ulong, IsoObject> GetAIs(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public Dictionary<ulong, IsoObject> GetObjectsOfTypeMulitMap(ObjectClassTypeEnum type_) { return GetAllObjectByCategory(type_); }
	public PlayerInfo m_ClearPveMap { get { return m_PlayerInfo; } }
	public PlayerInfo m_PveRecordInfo { get { return m_PlayerInfo; } }
	public PlayerInfo userDeck { get { return m_PlayerInfo; } }
	public PlayerInfo m_HistoryData { get { return m_PlayerInfo; } }
	public ItemManager m_GachaBox { get { return m_ItemManager; } }
	public ItemManager m_CarrierBuff { get { return m_ItemManager; } }
	public ItemManager m_GachaData { get { return m_ItemManager; } }
	public ItemManager HarvestInfo { get { return m_ItemManager; } }
	public ItemManager AdventureRepository { get { return m_ItemManager; } }
	/// <summary>
	/// The camp with the highest level, as GetCampAIObject picks it.
	/// </summary>
	public AIObject getCampMainBase() { return GetCampAIObject(); }
	/// <summary>
	/// Read-only shield time.
	/// </summary>
	public float m_iRemainSecondToGetShield { get { return m_fShieldLeftTime; } }
	public bool DecHaveHeroPoint(int cash_) { return TrySimpleSubGold(cash_); }
	// Cash taken off (or given back) on the client before the request goes out.
	public void RefreshCash(int cash_, bool add_, bool updateUI_)
	{
		if (add_)
			AddCash(cash_);
		else
			TrySimpleSubGold(cash_);
		if (updateUI_)
			MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(this, false);
	}
	// The queue of messages waiting to run in the zone; there is none until the handler is made.
	public PlayerAccount m_Account = new PlayerAccount();
	/// <summary>
	/// Null until the handler exists, so callers have to test the result.
	/// </summary>
	public MyMessageHandler netgameext { get { return MyMessageHandler.IsCreated() ? MyMessageHandler.Instance : null; } }
	public enum GameClientVillageTypeEnum { Mine, Other }
	/// <summary>
	/// Only Normal mode counts as the player's own village.
	/// </summary>
	public GameClientVillageTypeEnum m_gameClientVillageType { get { return PlayerMode.Normal == m_PlayerMode ? GameClientVillageTypeEnum.Mine : GameClientVillageTypeEnum.Other; } }

	// The village's castle: it holds the player's unit kinds, one item each (the unit upgrade lists them).
	public AIObject GetCastleAI()
	{
		// Returns the first castle met, or null when there is none.
		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(ObjectClassTypeEnum.CASTLE);
		if (null == dic)
			return null;
		foreach (KeyValuePair<ulong, IsoObject> kvp in dic)
			return kvp.Value.m_AIO;
		return null;
	}

	// Zone questions asked through the player.
	public Zone Mode { get { return m_Zone; } }
	/// <summary>
	/// Another read-only name for the zone.
	/// </summary>
	public Zone m_UIRecordInstance { get { return m_Zone; } }
	// A replay simulation fails when there is no replay data to play.
	public bool IsSimFail() { return IsReplayMode() && null == ReplayManager.Instance.GetReplayData(); }
	// At zone start every object of the player is shown with its normal colour and scale.
	public void SetIsoParameter() { foreach (IsoObject io in m_dicTotalObject.Values) { io.SetColorNormal(); io.SetScaleNormal(); } }

	// The record of the PvE attack: a PvE map while one runs (Init), the player's village once it
	// has ended (UpdateRecord); a failed map load goes back to it. The owner's level is shown.
	public class AttackRecordInfo
	{
		/// <summary>
		/// The client whose zone the record releases and whose level it shows.
		/// </summary>
		GameClient m_Owner;
		/// <summary>
		/// Starts as the player's own zone type.
		/// </summary>
		public ZoneType targetZoneType = ZoneType.MY;
		public AttackRecordInfo(GameClient owner_) { m_Owner = owner_; }
		// Entering a PvE map or leaving it, the zone the player was in is released (as a search or a
		// war's end releases it) before the next one is made.
		public void Init() { targetZoneType = ZoneType.GOOD_PVE; if (m_Owner.m_Zone != null) m_Owner.m_Zone.ReleaseZone(); }
		/// <summary>
		/// Releases the zone but leaves m_Zone set; a new zone has to be assigned afterwards.
		/// </summary>
		public void UpdateRecord() { targetZoneType = ZoneType.MY; if (m_Owner.m_Zone != null) m_Owner.m_Zone.ReleaseZone(); }
		/// <summary>
		/// Goes through GetHeadQuarterLevel, so outside the own world the level comes from
		/// m_PlayerInfo.
		/// </summary>
		public string GetOwnerLevelText() { return m_Owner.GetHeadQuarterLevel().ToString(); }
	}
	AttackRecordInfo m_AttackRecord;
	/// <summary>
	/// Made on first read and then reused, one per client.
	/// </summary>
	public AttackRecordInfo m_AttackRecordInfo { get { if (null == m_AttackRecord) m_AttackRecord = new AttackRecordInfo(this); return m_AttackRecord; } }

	// The state of the player's structure (NONE while nothing is going on).
	public class Structure
	{
		GameClient m_Owner;
		/// <summary>
		/// Holds the structure state of the owner.
		/// </summary>
		public StructureStateEnum m_State;
		public Structure(GameClient owner_) { m_Owner = owner_; }
		public GameClient main() { return m_Owner; }
	}
	Structure m_Structure;
	/// <summary>
	/// Made on first read and then reused; m_PlayerState returns the same object.
	/// </summary>
	public Structure m_MyStructure { get { if (null == m_Structure) m_Structure = new Structure(this); return m_Structure; } }
	public Structure m_PlayerState { get { return m_MyStructure; } }
	/// <summary>
	/// Another name over the gold field, without the capacity cap.
	/// </summary>
	public int m_NativeCurrentFood { get { return m_iGold; } set { m_iGold = value; } }

	// Tampering with a secure value marks the client; AI coroutines stop on it.
	static bool s_bTampered;
	/// <summary>
	/// The static constructor runs once before the first use of the class and subscribes one
	/// handler, so the flag is shared by every GameClient and CopiedPlayer. Nothing in this class
	/// sets it back to false.
	/// </summary>
	static GameClient() { SecureTypeForUnity.ISecureTypeWrapper.SecureTypeHackEvent += delegate { s_bTampered = true; }; }
	/// <summary>
	/// Both names report the shared flag, not a value of this instance.
	/// </summary>
	public bool IsTampered() { return s_bTampered; }
	public bool IsInvalid() { return s_bTampered; }
	public GameClient m_SecurityCheck { get { return this; } }
	public GameClient m_State { get { return this; } }

	// Units of the player's camps: the using items and the building each one sits in.
	public GameClient user { get { return this; } }
	/// <summary>
	/// True exactly when the zone is a replay zone.
	/// </summary>
	public bool isChallenge() { return IsReplayMode(); }
	public GameClient m_ArmyManager { get { return this; } }
	public GameClient dbb { get { return this; } }
	public GameClient m_ActiveUnits { get { return this; } }
	/// <summary>
	/// The item manager's list of using items itself.
	/// </summary>
	public List<UsingGachaItem> milArray { get { return m_ItemManager.m_UsingItems; } }
	/// <summary>
	/// Sums the unit counts of the using items whose parent id is the given camp; 0 when none
	/// match.
	/// </summary>
	public int GetArmyCampUnitCount(ulong campId_)
	{
		int count = 0;
		foreach (UsingGachaItem item in m_ItemManager.m_UsingItems)
			if (item.m_ParentAIO == campId_)
				count += item.m_UnitCount;
		return count;
	}
	/// <summary>
	/// Forwards to GetArmyCampUnitCount.
	/// </summary>
	public int dfc(ulong campId_) { return GetArmyCampUnitCount(campId_); }
	/// <summary>
	/// Sums the unit counts of every using item, whatever camp it sits in.
	/// </summary>
	public int GetBarracksUsedCount()
	{
		int count = 0;
		foreach (UsingGachaItem item in m_ItemManager.m_UsingItems)
			count += item.m_UnitCount;
		return count;
	}
	/// <summary>
	/// Sums the army camp capacity of the current level of every HABITAT_DEFENSE object; 0 when
	/// there is none.
	/// </summary>
	public int mlp()
	{
		int cap = 0;
		Dictionary<ulong, IsoObject> dic = GetAllObjectByCategory(ObjectTypeEnum.HABITAT_DEFENSE);
		if (null != dic)
			foreach (IsoObject io in dic.Values)
				cap += io.m_AIO.m_ObjectLevelRecord.m_ArmyCampCapacity;
		return cap;
	}

	// The unit train the client watches (one at a time): the building it runs in and the unit.
	public ulong m_WatchTrainId;
	/// <summary>
	/// Unit type of the watched train; NONE after StopWatch.
	/// </summary>
	public ObjectTypeEnum m_WatchTrainType;
	public GameClient m_ProduceUnitInfo { get { return this; } }
	/// <summary>
	/// An id of 0 stands for no train being watched.
	/// </summary>
	public bool IsWatching() { return 0 != m_WatchTrainId; }
	public void DoWatch(ulong buildingId_, ObjectTypeEnum unit_) { m_WatchTrainId = buildingId_; m_WatchTrainType = unit_; }
	/// <summary>
	/// Clears only when the id matches. For example watching building 7 and stopping building 9
	/// keeps 7 watched.
	/// </summary>
	public void StopWatch(ulong buildingId_) { if (m_WatchTrainId == buildingId_) { m_WatchTrainId = 0; m_WatchTrainType = ObjectTypeEnum.NONE; } }

	// Login, replay and attack state.
	// Set by the game stage when the login reply arrives.
	public LoginResult m_AccountLoginSuccessResult = LoginResult.Failed;
	/// <summary>
	/// Returns this same instance.
	/// </summary>
	public GameClient m_ReplayInfo { get { return this; } }
	/// <summary>
	/// True only when the replay manager holds replay data.
	/// </summary>
	public bool CanReplayData() { return null != ReplayManager.Instance.GetReplayData(); }
	/// <summary>
	/// Sends the replay manager's attacker id with 0 as the second argument.
	/// </summary>
	public void Send_ReplayInfoToServer() { GamePacketSend.instance.CS_SaveReplayData_Request(ReplayManager.Instance.m_AttackerId, 0); }
	public GameClient m_AttackMgr { get { return this; } }
	public bool IsInWar() { return IsBattleMode(); }
	// The kind of map the war in progress is fought on (PVE for a PvE map attack).
	public ZoneType m_WillAttackedMapType { get { return m_Zone is PveAttackZone ? ZoneType.PVE : m_Zone.zoneType; } }
	public long daa;
	// The inventory holds as many items as the warehouse (MyUIManager.UpdateWareHouseCapacity).
	public int m_nItemMaxNum { get { return m_iCapacity; } }
	/// <summary>
	/// Both names give the warehouse capacity read through m_nItemMaxNum.
	/// </summary>
	public int m_InvenVolume { get { return m_nItemMaxNum; } }
	public int InventoryMaxCount { get { return m_nItemMaxNum; } }
	/// <summary>
	/// Stored as given.
	/// </summary>
	public long m_lDailyFreeSearchAmount;
	public bool m_bJoinLeague;
	// A hero's level-up gives the player its upgrade exp, as an item's does (AddUpgradeExp).
	public void AddHeroPoint(int exp_) { AddMixExp(exp_); }
	// Fame is the rank point total a battle's rank points are added to.
	public int currentFame { get { return m_iTempItemUseCount; } }
	// Pushes are received while the option's push switch is on (1: not received).
	public UserReceiveSNSEnum snsStatus { get { return UIStaticData.m_bPushOn ? UserReceiveSNSEnum.RECEIVE_ALLOW : (UserReceiveSNSEnum)1; } }
	public GameClient m_HeroItemHistoryDb { get { return this; } }
	/// <summary>
	/// The attack unit list held by m_PlayerInfo.
	/// </summary>
	public List<UsedUnitInfo> m_UsedList { get { return m_PlayerInfo.attackUnits; } }
	/// <summary>
	/// The target id is cast to ulong for the lookup on the shared object manager.
	/// </summary>
	public AIObject GetPlayerTargetAI() { return IsoMapManager.instance.m_IsoObjectManager.GetAIObject((ulong)m_iTargetBuildingID); }
	/// <summary>
	/// The quantity is the silo resource amount, so for a type that is not a silo it is 0.
	/// </summary>
	public void GetBoxInfo(ObjectTypeEnum type_, out int level_, out int quantity_) { level_ = GetLevelAny_0me(type_); quantity_ = GetRscAmount(GetResourceTypeFromObjectType(type_)); }
	/// <summary>
	/// False when there is no enemy client or it is a CopiedPlayer.
	/// </summary>
	public bool IsOpponentRealUser() { GameClient enemy = GetGameClient(Relation.ENEMY); return null != enemy && !(enemy is CopiedPlayer); }
	/// <summary>
	/// False when there is no zone.
	/// </summary>
	public bool IsIoStarted() { return null != m_Zone && m_Zone.HasCombatStarted(); }
	// Only the guild master has the clan leader's authority.
	public GameClient ClanMgr { get { return this; } }
	// The player leads the village shown when it is the own one (AIEnv: only then are obstacles removed).
	public ClanOfficialAuthority OALevel { get { return m_Zone is MyZone ? ClanOfficialAuthority.Leader : (ClanOfficialAuthority)1; } }
	public GameStateEnum CurrentState;
	/// <summary>
	/// ATTACK only in Attack mode; Attack_Wait, Friend and Normal all give NORMAL.
	/// </summary>
	public GameModeState m_GameModeState { get { return m_PlayerMode == PlayerMode.Attack ? GameModeState.ATTACK : GameModeState.NORMAL; } }
	public GameClient m_PlayerMapInfo { get { return this; } }
	public AccessingServerMapKind m_askMap;
	// Land type 0 is the player's own village.
	public GameClient m_HomeWorldLandPlayer { get { return this; } }
	/// <summary>
	/// 0 only in Normal mode; every other mode gives 1.
	/// </summary>
	public int type { get { return PlayerMode.Normal == m_PlayerMode ? 0 : 1; } }
	public GameClient m_Icarus { get { return this; } }
	/// <summary>
	/// Both names give the warehouse capacity m_iCapacity.
	/// </summary>
	public int GetMaxStackOfZombieCamp() { return m_iCapacity; }
	public int Get_MaxPop() { return m_iCapacity; }
	public GameClient m_Character { get { return this; } }
	/// <summary>
	/// False when there is no zone.
	/// </summary>
	public bool IsZeroStateEpicArena() { return null != m_Zone && ZoneState.Normal == m_Zone.m_zoneState; }
	public bool m_bBuildingAutoPlay;
	public GameClient m_AutoPlayManager { get { return this; } }
	/// <summary>
	/// Reads the flag as set.
	/// </summary>
	public bool IsBuildingAutoPlay() { return m_bBuildingAutoPlay; }
	public GameClient m_ActionController { get { return this; } }
	/// <summary>
	/// Stores real time since startup, which game time scaling does not affect.
	/// </summary>
	public void UpdateAction() { m_fLastUpdateTime = Time.realtimeSinceStartup; }
	public GameClient m_AttackHistory { get { return this; } }
	/// <summary>
	/// Clears the flag in m_PlayerInfo, so the attack history is fetched again.
	/// </summary>
	public void RefreshHistory() { m_PlayerInfo.m_bGetAttackHistory = false; }
	// The friend hero lent for the next war, and the target of the next attack.
	public ObjectTypeEnum m_FriendHeroType;
	public int m_FriendHeroLevel;
	public int m_FriendHeroId;
	public GameClient m_CampMgr { get { return this; } }
	public GameClient m_WarFriendHero { get { return this; } }
	/// <summary>
	/// Overwrites all three friend hero fields at once; SetHero below forwards here.
	/// </summary>
	public void SetFriendHeroInfo(ObjectTypeEnum type_, int level_, int id_) { m_FriendHeroType = type_; m_FriendHeroLevel = level_; m_FriendHeroId = id_; }
	public void SetHero(ObjectTypeEnum type_, int level_, int id_) { SetFriendHeroInfo(type_, level_, id_); }
	public ObjectTypeEnum m_TargetType;
	public GameClient m_TargetInfo { get { return this; } }
	/// <summary>
	/// The type is kept here and the id goes to m_PlayerInfo.
	/// </summary>
	public void SetTarget(ObjectTypeEnum type_, int id_, int level_) { m_TargetType = type_; m_PlayerInfo.m_iTargetID = id_; }
	public GameClient m_PveWorldPlayer { get { return this; } }
	/// <summary>
	/// True only in Attack mode.
	/// </summary>
	public bool UseDeployProtection() { return IsAttackMode(); }
	/// <summary>
	/// Sets the relation before looking up the owner, so the object keeps it even when no client
	/// sits on that side and false is returned.
	/// </summary>
	public bool AddObjectWithRelation(AIObject aio_, Relation relation_) { aio_.m_Relation = relation_; GameClient owner = GetGameClient(relation_); return null != owner && owner.AddObject(aio_); }
	// Counts the fences the enemy side still has, for the units to attack again.
	public int TryRecalFenceAttack()
	{
		// Counts fences among all the enemy side's tracked objects; 0 when there is no enemy
		// client.
		int count = 0;
		GameClient enemy = GetGameClient(Relation.ENEMY);
		if (null != enemy)
			foreach (IsoObject io in enemy.m_dicTotalObject.Values)
				if (IsoObjectHelper.IsFence(io))
					count++;
		// Returns the count only; nothing is changed.
		return count;
	}
	public bool NeedReevaluation() { return IsBattleMode(); }
	/// <summary>
	/// True only in Normal mode.
	/// </summary>
	public bool IsPossibleToDestroyBuildingOrCorpse() { return PlayerMode.Normal == m_PlayerMode; }
	// The stamina a PvE attack needs some of (TemptationManager.CheckCanBattle; PveMapListWindow opens the stamina window without).
	public int WizardTowerLv { get { return m_iStamina; } }
	public AIObject m_AIO { get { return GetCastleAI(); } }
	// Stamina (activity points) and the time left until it is full again.
	public int activityPoint { get { return m_iStamina; } }
	/// <summary>
	/// Read-only time until stamina is full.
	/// </summary>
	public float m_fullSP { get { return m_fStaminaTimer; } }
	// The second material beside gold.
	public int oil { get { return m_iLumber; } }
	/// <summary>
	/// Stored as given.
	/// </summary>
	public string LastStageName;
	public int m_iCompleteKind;
	public void UpdateAttributesInfo(int completeKind_) { m_iCompleteKind = completeKind_; }
	/// <summary>
	/// Forces a full garbage collection on the spot.
	/// </summary>
	public void ResetGCIssue() { System.GC.Collect(); }
	// Heroes out in the zone come back to the player before the zone is released.
	public void RetreiveHeros() { m_listHero.Clear(); }
	public GameClient ObjectHelper { get { return this; } }
	/// <summary>
	/// Looks the group up from the type through AIHelper.
	/// </summary>
	public ObjectGroupEnum GetObjectGroup(ObjectTypeEnum protoId_) { return AIHelper.GetObjectGroup(protoId_); }
	/// <summary>
	/// Registers the item with the item manager and returns what it makes.
	/// </summary>
	public GachaItem AddAchievementGachaObject(ulong id_, ObjectGroupEnum group_, ObjectTypeEnum protoId_, int level_, int num_, ulong buildingId_, int index_) { return m_ItemManager.RegisterGachaItem(id_, group_, protoId_, level_, num_, buildingId_, index_); }
	// The units of a camp walk back into it (after the camp has moved).
	public void EnemyObject_OrderAllItem_ToFollow(IsoObject camp_)
	{
		// Objects with no AI are skipped; every other object whose parent camp id matches the camp
		// is sent back to idle at once.
		foreach (IsoObject io in m_dicTotalObject.Values)
			if (null != io.m_AIO && io.m_AIO.m_ParentCampId == camp_.m_UniqueId)
				io.m_AIO.SetIdleMoveImm();
	}
	// After a zoom the path graph is scanned again, so no hero stays on a blocked tile.
	public GameClient m_TileMap { get { return this; } }
	/// <summary>
	/// Does nothing when no path graph is active.
	/// </summary>
	public void AltMap() { if (null != AstarPath.active) AstarPath.active.Scan(); }
	// The loading clouds are shown fully again before the view opens.
	public GameClient m_MyWorldMgr { get { return this; } }
	public void RestoreAllCloudsAlpha()
	{
		// The true argument also takes in inactive widgets, so hidden clouds are made opaque too.
		foreach (UIWidget widget in MyUIManager.instance.m_InGameLoadManager.m_Cloud.GetComponentsInChildren<UIWidget>(true))
			widget.alpha = 1f;
	}
}
