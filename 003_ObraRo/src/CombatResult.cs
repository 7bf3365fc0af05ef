using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

[System.Serializable]
public class CombatResult
{
	/// <summary>
	/// The 24 written into the honor and rank formulas below has the same value as this constant.
	/// </summary>
	public const int BaseHonorPoint = 24;
	/// <summary>
	/// AcquireStar throws once the star count goes past this value.
	/// </summary>
	public const int MaxStarNumber = 4;

	public int m_MaxBuildingSize;
	public int m_CurrentDestructBuildingSize;
	public int m_MaxGoldToBeAcquired;
	public int m_MaxWoodToBeAcquired;
	public int m_MaxFoodToBeAcquired;
	public int m_MaxGoldToBeAcquiredCastle;
	public int m_MaxWoodToBeAcquiredCastle;
	public bool m_CombatResultInLogin;
	public float m_GoldFromCastle;
	public float m_WoodFromCastle;
	public float m_FoodFromCastle;
	public float m_EvtLootUpRate;
	public float m_CurrentGoldAcquiredFromCastle;
	public float m_CurrentWoodAcquiredFromCastle;
	public float m_CurrentGoldAcquired;
	public float m_CurrentWoodAcquired;
	public int m_MaxHeroToBeKilled;
	public int m_CurrentHeroToBeKilled;
	public int m_MyCastleLevel;
	public int m_EnemyCastleLevel;
	public int m_MyPlayerLevel;
	public int m_EnemyPlayerLevel;
	public int m_MyRankIndex;
	public int m_EnemyRankIndex;
	public int m_EnemyHonorPoint;
	public int m_MyCurrentExp;
	public int m_EnemyCurrentExp;
	public int m_AcquiredMyMedal;
	public int m_AcquiredMyGoldMedal;
	public int m_AcquiredEnemyMedal;
	public int m_AcquiredEnemyGoldMedal;
	public int m_StarNumber;
	public int m_RankPoint;
	public bool m_Victory;
	public float m_ElapsedTime;
	public ulong m_FriendPlayerID;
	public int m_FriendServerID;
	public AcquiredItem m_ChestItem;
	public int m_ChestType;
	public AcquiredItem m_AcquiredChestItem;
	public bool m_EnemyCastleDestruct;
	public AcquiredItem m_AcquiredPveItem;
	public int m_AchievementRate;
	public int m_AchievementStartCount;
	public BonusMedalTypeEnum m_BonusMedalType;
	public bool m_bIsRevenge;
	public bool m_IsGuildHouse;
	public int m_GuildHouseLevel;
	public bool m_bHaveGuildHouse;
	public bool m_IsBossDead;
	/// <summary>
	/// Not serialized, so a copy made by clone holds 0 here.
	/// </summary>
	[NonSerialized] public int callback_countdown;
	[NonSerialized] public int callback_timeover;

	// string
	public string m_EnemyName = string.Empty;
	/// <summary>
	/// -1 or any negative id means PvP. IsPveMap treats 0 and above as a PvE map.
	/// </summary>
	public int m_PveMapID = -1;

	// enum
	public ObjectTypeEnum m_MyHeroType = ObjectTypeEnum.NONE;
	public ObjectTypeEnum m_FriendHeroType = ObjectTypeEnum.NONE;

	// 64bit
	public ulong m_EnemyID;
	
	// dictionary
	public Dictionary<ulong, AcquiredItem> m_DefinedGemDic = new Dictionary<ulong, AcquiredItem>();
	public Dictionary<ulong, AcquiredItem> m_AcquiredGemDic = new Dictionary<ulong, AcquiredItem>();
	public Dictionary<ulong, IdValueContainer> m_ResourceBuildingList = new Dictionary<ulong, IdValueContainer>();
	public Dictionary<ulong, IdContainer> m_DestructBuildingList = new Dictionary<ulong, IdContainer>();
	public Dictionary<ulong, IdContainer> m_UsedTrapList = new Dictionary<ulong, IdContainer>();
	public Dictionary<ulong, GachaCombatUnit> m_DicAttackUnit = new Dictionary<ulong, GachaCombatUnit>();
	/// <summary>
	/// Keyed first by the parent camp id of the dead defender, then by its gacha item id.
	/// </summary>
	public Dictionary<ulong, Dictionary<ulong, GachaDefenceUnit>> m_DicDieDefenceUnit = new Dictionary<ulong, Dictionary<ulong, GachaDefenceUnit>>();
	public List<GachaCombatUnit> m_DicDeployedScroll = new List<GachaCombatUnit>();
	public int m_iAcquiredHeroItemID;
	public int m_iBossCnt;
	public Dictionary<ulong, GachaCombatUnit> m_DicAttackGuildHouseUnit = new Dictionary<ulong, GachaCombatUnit>();

	// buff
	public List<CombatBuff> m_ListEnemyBuffs = new List<CombatBuff>();
	public List<CombatBuff> m_ListMyBuffs = new List<CombatBuff>();
	
	// hero list
	public List<CombatHero> m_ListEnemyHero = new List<CombatHero>();
	public List<CombatHero> m_ListMyHero = new List<CombatHero>();
	public List<CombatHero> m_ListMyFriendHero = new List<CombatHero>();

	public Dictionary<ObjectTypeEnum, int> m_UnitReturnDic = new Dictionary<ObjectTypeEnum, int>();
	public Dictionary<ObjectTypeEnum, int> m_DeployDic = new Dictionary<ObjectTypeEnum, int>();
	public List<ulong> m_ScrollList = new List<ulong>();
	public Dictionary<ObjectTypeEnum, int> m_ObjTypeLevel = new Dictionary<ObjectTypeEnum, int>();
	
	/// <summary>
	/// These collections are not serialized. In a copy made by clone they are null, not empty.
	/// </summary>
	[NonSerialized] public Dictionary<ObjectTypeEnum, int> m_UnitCommandDic = new Dictionary<ObjectTypeEnum, int>();
	[NonSerialized] public Dictionary<ulong, int> m_EnemyDic = new Dictionary<ulong, int>();
	[NonSerialized] public Dictionary<ulong, ulong> m_EnemyNumList = new Dictionary<ulong, ulong>();
	[NonSerialized] public List<AISkill> m_SkillList = new List<AISkill>();
	[NonSerialized] public Dictionary<int, int> m_BuffWithOutStatus = new Dictionary<int, int>();
	[NonSerialized] public Dictionary<ObjectTypeEnum, int> m_iDieNumForBlackScroll = new Dictionary<ObjectTypeEnum, int>();

	public List<CombatHero> m_UsedHeros = new List<CombatHero>();
	// Server's battle report: resource hits per building type, experience and gacha tokens gained.
	public Dictionary<ObjectTypeEnum, int> m_dicResourceHitted;
	public int m_iPlayerExp;
	public int m_iGachaToken;
	// Also filled from the server's reports: kills and destroyed buildings per type, buildings of
	// each type taken on the map, the resource and power gained, kingdom experience, and the time
	// left under protection.
	public Dictionary<ObjectTypeEnum, int> m_killCounts;
	public Dictionary<ObjectTypeEnum, int> m_dicBuildingCnt;
	public Dictionary<ObjectTypeEnum, int> m_MapAcquiredBuildingVariety;
	public int m_iGetRsc;
	public int m_iGetPower;
	public int m_iGettedKingdomExp;
	public int m_iGettedKingdomLvUpItemCount;
	public int m_remainingProtectedTime;
	// The reward token count of the result report.
	public int m_iExp { get { return m_iGachaToken; } set { m_iGachaToken = value; } }
	// Fame (rank points) this battle brought.
	public int CurrentFame { get { return m_RankPoint; } }
	// Units of each kind that came back (revived) from the war.
	public Dictionary<ObjectTypeEnum, int> vipresult { get { return m_UnitReturnDic; } }

	/// <summary>
	/// A new war starts from empty tallies; the opponent's fields, set before, are kept.
	/// </summary>
	public void InitData()
	{
		m_CurrentDestructBuildingSize = 0;
		m_CurrentGoldAcquired = 0f;
		m_CurrentWoodAcquired = 0f;
		m_CurrentGoldAcquiredFromCastle = 0f;
		m_CurrentWoodAcquiredFromCastle = 0f;
		m_CurrentHeroToBeKilled = 0;
		m_StarNumber = 0;
		m_Victory = false;
		m_AcquiredGemDic.Clear();
		m_DestructBuildingList.Clear();
		m_UsedTrapList.Clear();
		m_DicAttackUnit.Clear();
		m_DicDieDefenceUnit.Clear();
		m_DicDeployedScroll.Clear();
		m_UnitReturnDic.Clear();
		m_DeployDic.Clear();
		m_ScrollList.Clear();
		m_UnitCommandDic.Clear();
		m_SkillList.Clear();
		m_UsedHeros.Clear();
	}

	/// <summary>
	/// Keeps both sides' castle levels and rank indexes as they stand when the war is set up; the
	/// honor and loot formulas read these kept values.
	/// </summary>
	public void InitBackupData()
	{
		CalculateCastleLevel();
		CalculateLastestRankingData();
	}

	// The rank index (the grade the honor formulas compare) of each side, from its honor points;
	// in PvE the map owner's points are m_EnemyHonorPoint.
	public void UpdatePlayerStarRateUpCnt() { m_MyRankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(MyGameManager.instance.m_ActivePlayer.HonorPoint); }
	public void UpdateEnemyStarRateUpCnt() { m_EnemyRankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(m_EnemyHonorPoint); }

	// Names other callers use for members below.
	public bool IsWarWin() { return IsVictory(); }
	public bool IsPVEMap() { return IsPveMap(); }
	public int GetUsedGachaNum(ObjectTypeEnum objType, int iLevel) { return GetUnitNumCommanded(objType, iLevel); }
	public Vector3 GetRscInProducedField(AIObject aio, float dps) { return AcquireResouceFromCastle(aio, dps); }
	public float GetAvailableSiloRsc(AIObject target, float dps) { return AcquireResouceFromBuilding(target, dps); }
	public float mqj(AIObject target, float dps) { return AcquireResouceFromBuilding(target, dps); }
	public static int GetRateToRound(float ratio) { return CalcStarRate(ratio); }
	// A PvE round is cleared with at least one star.
	public static bool IsRoundWin(int iStarCnt) { return iStarCnt > 0; }

	/// <summary>
	/// Deep copy by a BinaryFormatter round trip. Every type reachable from the argument must be
	/// [Serializable], or Serialize throws. Deserialization does not run field initializers, so
	/// [NonSerialized] fields come back as 0 or null in the copy, including the dictionaries and
	/// lists.
	/// </summary>
	public static T clone <T> (T a) {
		T ret = default(T);
		var stream = new MemoryStream ();

		try
		{
			var formatter = new BinaryFormatter ();
			formatter.Serialize (stream, a);

			stream.Position = 0;
			ret = (T)formatter.Deserialize (stream);
		}
		finally
		{
			if (stream != null) ((IDisposable)stream).Dispose ();
        }

        return ret;
	}

	public void OnHeroDeploy (AIObject aio, bool bmyhero) {
		if (bmyhero) {
			m_MyHeroType = aio.m_AIRecord.m_ObjectTypeEnum;
			OnMyHeroDeploy ((ulong)aio.m_iGachaItemID);
		} else {
			m_FriendHeroType = aio.m_AIRecord.m_ObjectTypeEnum;
			OnFriendHeroDeploy ((ulong)aio.m_iGachaItemID);
		}
		OnDeployUnitCheck (aio);
	}

	public void OnTrapUse (AIObject aio) {
		// Records a trap only on its first use. Repeated triggers are ignored.
		if (!m_UsedTrapList.ContainsKey (aio.m_IO.m_UniqueId)) {
			IdContainer ic = new IdContainer ();
			ic.m_Id = aio.m_IO.m_UniqueId;
			ic.m_Type = aio.m_AIRecord.m_ObjectTypeEnum;
			m_UsedTrapList.Add (aio.m_IO.m_UniqueId, ic);
		}
	}

	public void OnDeployUnitCheck (AIObject aio) {
		// Objects without a gacha item id are not tracked.
		if (aio.m_iGachaItemID == 0) {
			return;
		}

		if (!m_DicAttackUnit.ContainsKey((ulong)aio.m_iGachaItemID)) {
			GachaCombatUnit combatUnit = new GachaCombatUnit();
			
			combatUnit.m_ItemID = aio.m_iGachaItemID;
			combatUnit.m_ObjType = aio.m_AIRecord.m_ObjectTypeEnum;
			combatUnit.m_iLevel = aio.Level;
			combatUnit.m_iNumDeploy = 1;
			combatUnit.m_iNumDie = 0;

			// camp
			UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.kItemManager.FindUsingGachaItem((ulong)aio.m_iGachaItemID);
			if (item != null) {
				int iCampId = 0;
				// A camp type of 0 leaves the camp id at 0. The guild house variant below calls
				// GetID unconditionally.
				if (item.m_ParentAIO != 0) {
					iCampId = (int)GenerateID.GetID(item.m_ParentAIO, aio.m_Relation, item.m_ParentType);
				}

				combatUnit.m_CampId = iCampId;
				combatUnit.m_CampType = (ObjectTypeEnum)item.m_ParentType;
			}

			m_DicAttackUnit.Add((ulong)aio.m_iGachaItemID, combatUnit);
		} else {
			m_DicAttackUnit[(ulong)aio.m_iGachaItemID].m_iNumDeploy++;
		}
	}

	public void OnDeployGuildHouse(AIObject aio)
	{
		m_IsGuildHouse = true;
		m_GuildHouseLevel = aio.Level;
	}
	public void OnDeployAttackGuildHouseUnit(AIObject aio)
	{
		if (aio.m_iGachaItemID == 0)
		{
			return;
		}

		if (!m_DicAttackGuildHouseUnit.ContainsKey((ulong)aio.m_iGachaItemID))
		{
			GachaCombatUnit combatUnit = new GachaCombatUnit();

			combatUnit.m_ItemID = aio.m_iGachaItemID;
			combatUnit.m_ObjType = aio.m_AIRecord.m_ObjectTypeEnum;
			combatUnit.m_iLevel = aio.Level;
			combatUnit.m_iNumDeploy = 1;
			combatUnit.m_iNumDie = 0;

			// camp
			UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.kItemManager.FindUsingGachaItem((ulong)aio.m_iGachaItemID);
			if (item != null)
			{
				int iCampId = (int)GenerateID.GetID(item.m_ParentAIO, aio.m_Relation, item.m_ParentType);
				combatUnit.m_CampId = iCampId;
				combatUnit.m_CampType = (ObjectTypeEnum)item.m_ParentType;
			}

			m_DicAttackGuildHouseUnit.Add((ulong)aio.m_iGachaItemID, combatUnit);
		}
		else
		{
			m_DicAttackGuildHouseUnit[(ulong)aio.m_iGachaItemID].m_iNumDeploy++;
		}
	}

	public void OnObjectDie (AIObject deader) {
		// Each scroll death adds a separate entry with a deploy count of 1. It is not counted
		// against attack units.
		if (deader.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.SCROLL) {
			GachaCombatUnit combatUnit = new GachaCombatUnit();
			combatUnit.m_ObjType = deader.m_AIRecord.m_ObjectTypeEnum;
			combatUnit.m_iLevel = deader.Level;
			combatUnit.m_iNumDeploy = 1;
			combatUnit.m_ItemID = deader.m_iGachaItemID;

			m_DicDeployedScroll.Add(combatUnit);
			return;
		}

		// 유닛 주금
		if (deader.m_iGachaItemID != 0 && m_DicAttackUnit.ContainsKey((ulong)deader.m_iGachaItemID)) {
			m_DicAttackUnit[(ulong)deader.m_iGachaItemID].m_iNumDie++;
		}
		else if(deader.m_iGachaItemID != 0 && m_DicAttackGuildHouseUnit.ContainsKey((ulong)deader.m_iGachaItemID))
		{
			m_DicAttackGuildHouseUnit[(ulong)deader.m_iGachaItemID].m_iNumDie++;
		}

		// 주인공 이벤트
		if (deader.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) {
			// Only the first hero with a matching item id is marked as dead.
			for (int i = 0; i < m_ListMyHero.Count; i++) {
				if (deader.m_iGachaItemID == m_ListMyHero[i].m_iGachaItemID) {
					m_ListMyHero[i].m_bDied = true;
					break;
				}
			}

			MyUIManager.instance.m_AttackMenuManager.OnAttackHeroDie(deader.m_IO);
		}
	}

	public void OnDieForFinalResult (AIObject deader) {
		OnEnemyDeadObject (deader);

		OnDeadBuilding (deader);
	}

	public void OnDeadBuilding (AIObject deader) {
		if (deader.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING)
			return;

		ObjectTypeEnum type = deader.m_AIRecord.m_ObjectTypeEnum;
		if (IsoObjectHelper.IsWallClass(deader.m_AIRecord.m_ObjectClassType))
			return;

		if (!m_DestructBuildingList.ContainsKey (deader.m_IO.m_UniqueId)) {
			IdContainer ic = new IdContainer ();
			ic.m_Id = deader.m_IO.m_UniqueId;
			ic.m_Type = deader.m_AIRecord.m_ObjectTypeEnum;
			m_DestructBuildingList.Add (deader.m_IO.m_UniqueId, ic);
		} else {
			// Each building may be counted as destroyed only once. A second death for the same
			// unique id throws.
			throw new Exception ();
		}
	}

	public void OnEnemyDeadObject (AIObject deader) {
		if (deader.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.MOVEUNIT &&
			deader.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
			return;

		var aoa = deader as AIMan;
		// The cast gives null for objects that are not AIMan. Defenders with no parent camp are
		// not recorded.
		if (aoa.m_ParentCampId == 0)
			return;

		if (deader.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) {
			OnEnemyHeroDie ((ulong)aoa.m_iGachaItemID);
		}

		if (!m_DicDieDefenceUnit.ContainsKey(aoa.m_ParentCampId)) {
			Dictionary<ulong, GachaDefenceUnit> _gachaDefenceUnitDic = new Dictionary<ulong, GachaDefenceUnit>();
			GachaDefenceUnit _gachaDefenceUnit = new GachaDefenceUnit();

			_gachaDefenceUnit.m_icamptype = aoa.m_ParentCampType;
			_gachaDefenceUnit.m_ObjType = aoa.m_AIRecord.m_ObjectTypeEnum;
			_gachaDefenceUnit.m_iLevel = aoa.Level;
			_gachaDefenceUnit.m_ItemID = aoa.m_iGachaItemID;
			_gachaDefenceUnit.m_iNumDie = 1;
			_gachaDefenceUnitDic.Add((ulong)_gachaDefenceUnit.m_ItemID, _gachaDefenceUnit);

			m_DicDieDefenceUnit.Add(aoa.m_ParentCampId, _gachaDefenceUnitDic);
		} else {
			Dictionary<ulong, GachaDefenceUnit> _gachaDefenceUnitDic = m_DicDieDefenceUnit[aoa.m_ParentCampId];
			if (_gachaDefenceUnitDic.ContainsKey((ulong)aoa.m_iGachaItemID)) {
				_gachaDefenceUnitDic[(ulong)aoa.m_iGachaItemID].m_iNumDie++;
			} else {
				GachaDefenceUnit _gachaDefenceUnit = new GachaDefenceUnit();

				_gachaDefenceUnit.m_icamptype = aoa.m_ParentCampType;
				_gachaDefenceUnit.m_ObjType = aoa.m_AIRecord.m_ObjectTypeEnum;
				_gachaDefenceUnit.m_iLevel = aoa.Level;
				_gachaDefenceUnit.m_ItemID = aoa.m_iGachaItemID;
				_gachaDefenceUnit.m_iNumDie = 1;
				_gachaDefenceUnitDic.Add((ulong)aoa.m_iGachaItemID, _gachaDefenceUnit);
			}
		}
	}

	public void CalculateLastestRankingData () {
		// Rank indexes are looked up from current honor points in the rank table.
		int myRankPoint = MyGameManager.instance.m_ActivePlayer.HonorPoint;
		// 내 최신 랭킹 포인트가 반영된 순위 갷을 구해옴
		m_MyRankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint (myRankPoint);

		// 마찬가지로 상대방
		int enemyRankPoint = MyGameManager.instance.m_ActivePlayer.kAIManager.GetOppositePlayerGameClient ().HonorPoint;
		m_EnemyRankIndex = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint (enemyRankPoint);
	}

	public void CalculateCastleLevel () {
		AIObject _playerCastle = MyGameManager.instance.m_ActivePlayer.kAIManager.GetSpawnObject (Relation.ENEMY);
		if (_playerCastle != null) {
			m_EnemyCastleLevel = _playerCastle.Level;
		} else {
			// With no enemy spawn object, level 1 is used.
			m_EnemyCastleLevel = 1;
		}

		m_MyCastleLevel = MyGameManager.instance.m_ActivePlayer.GetHeadQuarterLevel();
	}

	/// <summary>
	/// In PvE the castle yields the fixed maxima set on this result. Otherwise the value comes from
	/// the reward table for the given castle level. Types other than gold and lumber yield 0.
	/// </summary>
	public int RateOfResourceFromCastle (int iCastleLevel, RscTypeEnum rscType) {
		// 유저의 성창고에서 나오는 금수량은 고정값. pve 일때는 pve 계산식
		if (MyGameManager.instance.GameStage.currentState.Equals (GameStageFsm.GameStageState.NowPveAttack)) {
			switch (rscType) {
			case RscTypeEnum.RSC_GOLD:
				return m_MaxGoldToBeAcquiredCastle;
			case RscTypeEnum.RSC_LUMBER:
				return m_MaxWoodToBeAcquiredCastle;
			}

			return 0;
		} else {
			CastleResourceBaseRewardXml pCastleResourceBaseRewardXml = MyGameManager.instance.m_XmlDb.m_CastleResourceBaseRewardXmlDb.GetData (iCastleLevel);
			switch (rscType) {
			case RscTypeEnum.RSC_GOLD:
				return (int)pCastleResourceBaseRewardXml.m_GoldQantityPercent;
			case RscTypeEnum.RSC_LUMBER:
				return (int)pCastleResourceBaseRewardXml.m_WoodQantityPercent;
			}

			return 0;
		}
	}

	/// <summary>
	/// Loot a storage or resource building can yield. The level gap is clamped to -9..9 before the
	/// reward table lookup. Example: counter 1000 on a storage building at 20 percent gives 1000 /
	/// 10 * 20 / 100 = 20. A non-storage building divides by 2 instead, which gives 100.
	/// </summary>
	float RateOfAcquiableResource (int iAttackerLevel, int iEnemyLevel, AIObject abTarget) {
		if (abTarget == null)
			return 0;

		int diffLevel = iAttackerLevel - iEnemyLevel;

		if (diffLevel > 9) diffLevel = 9;
		if (diffLevel < -9) diffLevel = -9;

		CombatRewardXml pCombatRewardXml = MyGameManager.instance.m_XmlDb.m_CombatRewardXmlDb.GetData (diffLevel);
		RscTypeEnum rscType = AIHelper.TargetRsrcType (abTarget);

		float rate = 0;

		switch (rscType) {
		case RscTypeEnum.RSC_GOLD:
			rate = pCombatRewardXml.m_GoldQantityPercent;
			break;
		case RscTypeEnum.RSC_LUMBER:
			rate = pCombatRewardXml.m_WoodQantityPercent;
			break;
		}

		float fbTargetCounter = abTarget.m_Counter;
		float val = 2f;
		if (AIHelper.IsStorageBuildingType(abTarget)) {
			val = 10f;
		}
		fbTargetCounter /= val;

		fbTargetCounter = fbTargetCounter * rate / 100;
		return fbTargetCounter;
	}

	private bool IsItemGemType (ObjectTypeEnum itemType) {
		if (itemType == ObjectTypeEnum.MAGICGEM_RUBY ||
			itemType == ObjectTypeEnum.MAGICGEM_SAPPHIRE ||
			itemType == ObjectTypeEnum.MAGICGEM_TOPAZ)
			return true;

		return false;
	}

	public bool IsVictory () {
		return m_Victory;
	}

	public int AcquireableTotalHonor () {
		float rankPoint = 0;

		// Example: base 24, enemy level 30, my level 28, my rank index 5, enemy index 3. The
		// result is 24 + 2 + (3 - 5) = 24. Negative totals become 0.
		rankPoint = 24 + (m_EnemyPlayerLevel - m_MyPlayerLevel) + Compare (m_MyRankIndex, m_EnemyRankIndex);

		if (rankPoint < 0) {
			rankPoint = 0;
		}

		return (int)rankPoint;
	}

	public int LostHonor (bool bWin) {
		float rankPoint = 0;
		if (bWin) {
			// A win is clamped to 12..36. The 0.0001 nudge keeps a float just under a whole number
			// from truncating down. Example: my level 30, enemy 25, my index 4, enemy 6. The
			// result is 24 - 5 + 2 = 21.
			rankPoint = 24 - (m_MyPlayerLevel - m_EnemyPlayerLevel) - (m_MyRankIndex - m_EnemyRankIndex);
			int value = (int)(rankPoint + 0.0001f);

			if (value > 36)
				value = 36;

			if (value < 12)
				value = 12;

			return value;
		} else {
			// A loss is clamped to -36..-12. The cast truncates toward zero.
			rankPoint = -24 - (m_MyPlayerLevel - m_EnemyPlayerLevel) - (m_MyRankIndex - m_EnemyRankIndex);
			int value = (int)rankPoint;

			if (value > -12)
				value = -12;

			if (value < -36)
				value = -36;

			return value;
		}
	}

	public void CalculateRankPoint () {
		float rankPoint = 0;

		// 패배의 경우는 보너스를 주지 않음
		if (rankPoint < 0) {
			rankPoint = 0;
		}

		float consonance = 0;

		if (m_Victory) {
			// The clamped base, 12..36, is scaled by how much was destroyed: castle 0.33, at least
			// half 0.33, all 0.34. Together these make 1.0. Example: base 30 with castle and half
			// destroyed gives 30 * 0.66 = 19.8, stored as 19.
			rankPoint = 24 - (m_MyPlayerLevel - m_EnemyPlayerLevel) - (m_MyRankIndex - m_EnemyRankIndex);

			if (rankPoint > 36)
				rankPoint = 36;

			if (rankPoint < 12)
				rankPoint = 12;

			if (m_EnemyCastleDestruct) {
				consonance += 0.33f;
			}

			// Integer division: with 7 buildings, 3 destroyed already counts as half.
			if (m_CurrentDestructBuildingSize >= m_MaxBuildingSize / 2) {
				consonance += 0.33f;
			}

			if (m_CurrentDestructBuildingSize == m_MaxBuildingSize) {
				consonance += 0.34f;
			}

			m_RankPoint = (int)(rankPoint * consonance);

		} else {
			// Defeat ignores destruction and uses only the clamped level and rank difference.
			rankPoint = -24 - (m_MyPlayerLevel - m_EnemyPlayerLevel) - (m_MyRankIndex - m_EnemyRankIndex);

			if (rankPoint > -12)
				rankPoint = -12;

			if (rankPoint < -36)
				rankPoint = -36;

			m_RankPoint = (int)rankPoint;
		}
	}

	/// <summary>
	/// A positive result means the enemy's rank index is higher than mine.
	/// </summary>
	public int Compare (int myRankIndex, int enemyRankIndex) {
		return (enemyRankIndex - myRankIndex);
	}

	/// <summary>
	/// In PvP the three conditions add 33 + 33 + 34, which gives 100. m_AchievementStartCount rises
	/// on each call and is never reset here.
	/// </summary>
	public void CalculateAchievementRate () {
		int iAchievementRate = 0;

		if (IsPveMap ()) {
			// With no buildings the division gives NaN for 0 / 0, or infinity. NaN fails every
			// comparison and yields 0.
			float rate = (float)m_CurrentDestructBuildingSize / (float)m_MaxBuildingSize;
			iAchievementRate = CalcStarRate (rate);
		} else {
			if (m_EnemyCastleDestruct) {
				iAchievementRate += 33;
				++m_AchievementStartCount;
			}

			if (m_CurrentDestructBuildingSize == m_MaxBuildingSize) {
				iAchievementRate += 33;
				++m_AchievementStartCount;
			}

			if (m_CurrentDestructBuildingSize >= m_MaxBuildingSize / 2) {
				iAchievementRate += 34;
				++m_AchievementStartCount;
			}
		}
		m_AchievementRate = iAchievementRate;
	}

	public static int CalcStarRate (float ratio) {
		int iAchievementRate = 0;
		// Exact equality, so 100 is reached only when every building is destroyed.
		if (ratio == 1) {
			iAchievementRate = 100;
		} else if (0.75f <= ratio) {
			iAchievementRate = 66;
		} else if (0.5f <= ratio) {
			iAchievementRate = 33;
		}

		return iAchievementRate;
	}

	/// <summary>
	/// 33 is the lowest rate that earns one star, so any star means victory.
	/// </summary>
	public static bool IsVictory (int achievementRate) {
		if (33 <= achievementRate) {
			return true;
		}

		return false;
	}

	public static int CalcStarRate (int iAchievementRate) {
		int starNum = 0;
		if (iAchievementRate == 100) {
			starNum = 3;
		} else if (66 <= iAchievementRate) {
			starNum = 2;
		} else if (33 <= iAchievementRate) {
			starNum = 1;
		}

		return starNum;
	}

	/// <summary>
	/// The order matters: CalculateRankPoint reads m_Victory, and m_Victory is derived from the
	/// rate computed first.
	/// </summary>
	public void CalculateFinalResult () {
		CalculateAchievementRate ();
		m_Victory = IsVictory (m_AchievementRate);
		CalculateRankPoint ();
		MyUIManager.instance.m_AttackMenuManager.UpdateRankPoint ();
	}

	public bool IsPveMap () {
		if (m_PveMapID >= 0)
			return true;

		return false;
	}

	/// <summary>
	/// Sums over all gacha items that share both type and level.
	/// </summary>
	public int GetUnitNumCommanded (ObjectTypeEnum objType, int iLevel) {
		int iNumDeployed = 0;
		foreach (KeyValuePair<ulong, GachaCombatUnit> data in m_DicAttackUnit) {
			if (data.Value.m_ObjType == objType) {
				if (data.Value.m_iLevel == iLevel) {
					iNumDeployed += data.Value.m_iNumDeploy;
				}
			}
		}

		return iNumDeployed;
	}

	public int GetUnitNumDied (ObjectTypeEnum objType, int iLevel) {
		int iNumDeployed = 0;
		foreach (KeyValuePair<ulong, GachaCombatUnit> data in m_DicAttackUnit) {
			if (data.Value.m_ObjType == objType) {
				if (data.Value.m_iLevel == iLevel) {
					iNumDeployed += data.Value.m_iNumDie;
				}
			}
		}

		return iNumDeployed;
	}

	void OnEnemyHeroDie (ulong nItemId) {
		GameClient client = MyGameManager.instance.m_ActivePlayer.kAIManager.GetOppositePlayerGameClient ();
		if (client == null) {
			return;
		}

		CombatHero createdObject = CreateCombatHero (client.kItemManager, nItemId);
		if (createdObject != null) {
			createdObject.m_iGachaItemID = (int)nItemId;
			m_ListEnemyHero.Add (createdObject);
		}
	}

	void OnMyHeroDeploy (ulong nItemId) {
		CombatHero createdObject = CreateCombatHero (MyGameManager.instance.m_ActivePlayer.kItemManager, nItemId);
		if (createdObject != null) {
			createdObject.m_iGachaItemID = (int)nItemId;
			createdObject.m_bDied = false;
			m_ListMyHero.Add (createdObject);
		}
	}

	void OnFriendHeroDeploy (ulong nItemId) {
		CombatHero createdObject = CreateCombatHero (MyGameManager.instance.m_ActivePlayer.kItemManager, nItemId);
		if (createdObject != null) {
			createdObject.m_iGachaItemID = (int)nItemId;
			m_ListMyFriendHero.Add (createdObject);
		}
	}

	CombatHero CreateCombatHero (ItemManager pItemManager, ulong nItemId) {
		CombatHero createdObject = null;
		UsingGachaItem item = pItemManager.FindUsingGachaItem (nItemId);
		if (item != null) {
			createdObject = new CombatHero ();
			createdObject.m_Type = item.m_Type;
			createdObject.m_iLevel = item.m_iLevel;

			// 주인공 아이템에 장착된 호크 정보
			List<UsingGachaItem> hawkItemList = pItemManager.FindUsingGachaSkillItems(nItemId, false);
			if (hawkItemList != null) {
				for (int f = 0; f < hawkItemList.Count; ++f) {
					CombatBuff data = new CombatBuff ();
					data.m_Type = hawkItemList[f].m_Type;
					data.m_iLevel = hawkItemList[f].m_iLevel;
					createdObject.m_ListHeroBuff.Add (data);
				}
			}
		}

		return createdObject;
	}

	public void CalculateEnemyHeroBuff () {
		// 적 버프
		m_ListEnemyBuffs.Clear ();
		GameClient client = MyGameManager.instance.m_ActivePlayer.kAIManager.GetOppositePlayerGameClient ();
		if (client != null) {
			for (int i = 0; i < client.kItemManager.m_ActiveBuffSkills.Count; ++i) {
				CombatBuff data = new CombatBuff ();
				BuffSkillXml buffData = client.kItemManager.m_ActiveBuffSkills[i];
				data.m_Type = buffData.m_ObjectType;
				data.m_iLevel = buffData.m_iLevel;
				m_ListEnemyBuffs.Add (data);
			}
		}

		// 아군 버프
		m_ListMyBuffs.Clear ();
		GameClient client2 = MyGameManager.instance.m_ActivePlayer.kAIManager.GetPlayerGameClient (Relation.OWNER);
		if (client2 != null) {
			for (int i = 0; i < client2.kItemManager.m_ActiveBuffSkills.Count; ++i) {
				CombatBuff data = new CombatBuff ();
				BuffSkillXml buffData = client2.kItemManager.m_ActiveBuffSkills[i];
				data.m_Type = buffData.m_ObjectType;
				data.m_iLevel = buffData.m_iLevel;
				m_ListMyBuffs.Add (data);
			}
		}
	}

	public void OnSkillSpawn (AISkill aio) {
		if (aio == null) {
			return;
		}

		// Enemy skills and skills spawned before combat are not tracked.
		if (!MyGameManager.instance.m_ActivePlayer.kAIManager.HasCombatStarted ()) {
			return;
		}

		if (aio.m_Relation != Relation.ENEMY) {
			m_SkillList.Add (aio);
			return;
		}
	}

	/// <summary>
	/// Skills that despawn before combat starts are left in the list.
	/// </summary>
	public void OnSkillDespawn (AISkill aio) {
		if (!MyGameManager.instance.m_ActivePlayer.kAIManager.HasCombatStarted ()) {
			return;
		}

		for (int i = 0; i < m_SkillList.Count; ++i) {
			if (m_SkillList[i] == aio) {
				bool bSucess = m_SkillList.Remove (aio);
				return;
			}
		}
	}

	public void OnKilledAndCheckGameResult (AIObject aio) {
		if (aio == null)
			return;

		if (!MyGameManager.instance.m_ActivePlayer.kAIManager.HasCombatStarted ()) {
			return;
		}

		// The object is removed through the AI manager before the result is updated, for both
		// sides.
		bool bAIDied = MyGameManager.instance.m_ActivePlayer.kAIManager.DieAIObject (aio, ExpEnum.NONE);

		if (aio.m_Relation != Relation.ENEMY) {
			OnObjectDie (aio);
			return;
		}

		OnDieForFinalResult (aio);

		if (aio.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.BUILDING &&
			aio.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
			return;

		AcquiredItem acquiredItem = null;
		if (aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING) {
			if (!IsoObjectHelper.IsWallClass (aio.m_AIRecord.m_ObjectClassType)) {
				DestructBuilding ();
				ReportDestructedBuilding (aio);

				// Only in PvP does destroying the castle earn a star and trigger victory.
				if (!IsPveMap ()) {
					// 항복조건: 원정능성 파괴
					if (aio.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.CASTLE) {
						m_EnemyCastleDestruct = true;
						AcquireStar ();

						MyUIManager.instance.m_AttackMenuManager.OnVictory ();
					}
				}
			}
		} else if (aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO) {
			// 히어로 죽었따...
			OnHeroDestructed ();
		}
	}

	/// <summary>
	/// In PvE, stars only move upward as destruction crosses 50, 75 and 100 percent.
	/// </summary>
	void DestructBuilding () {
		++m_CurrentDestructBuildingSize;

		if (IsPveMap ()) {
			int iAchievementRate = 0;

			float rate = (float)m_CurrentDestructBuildingSize / (float)m_MaxBuildingSize;
			int percent = CalcStarRate (rate);
			iAchievementRate = CalcStarRate (percent);
			if (m_StarNumber < iAchievementRate) {
				m_StarNumber = iAchievementRate;
				CalculateFinalResult ();

				MyUIManager.instance.m_AttackMenuManager.OnVictory ();
				MyUIManager.instance.m_AttackMenuManager.OnAcquireStar (m_StarNumber);
			}
		} else {
			// In PvP the half-destroyed star fires on exactly the ceil(max / 2)-th building. For 7
			// buildings that is the 4th.
			if (m_CurrentDestructBuildingSize == Mathf.CeilToInt (m_MaxBuildingSize / 2f)) {
				AcquireStar ();

				MyUIManager.instance.m_AttackMenuManager.OnVictory ();
			} else if (m_CurrentDestructBuildingSize == m_MaxBuildingSize) {
				AcquireStar ();
			}
		}

		float fbCurrentDestructBuildingSize = m_CurrentDestructBuildingSize;
		float fbMaxBuildingSize = m_MaxBuildingSize;
		// Guards the UI percentage against division by zero.
		if (m_MaxBuildingSize == 0) fbMaxBuildingSize = 1;

		float ratio = fbCurrentDestructBuildingSize / fbMaxBuildingSize;
		ratio *= 100;

		int desAchi = (int)ratio;
		MyUIManager.instance.m_AttackMenuManager.OnChangeDestructRate (desAchi);
	}

	void OnHeroDestructed () {
	}

	/// <summary>
	/// The server learns of each enemy building destroyed in a war (COMBATDESTRUCTSUCCESS): its id
	/// and cell, whether it is a mine, and the loot it gives (a storage, once down, its whole share).
	/// </summary>
	void ReportDestructedBuilding (AIObject aio) {
		if (IsPveMap ())
			return;
		ObjectTypeEnum type = aio.m_AIRecord.m_ObjectTypeEnum;
		int loot = AIHelper.IsAIStorageType (aio) ? (int)RateOfAcquiableResource (m_MyCastleLevel, m_EnemyCastleLevel, aio) : 0;
		GamePacketSend.instance.Send_I_Come_To_World (type, GenerateID.dxl (aio.m_IO.m_UniqueId, Relation.ENEMY, (int)type),
			aio.m_IO.m_CurrentMapLocIndex, aio is RscMine, AIHelper.TargetRsrcType (aio), loot);
	}

	/// <summary>
	/// The UI is updated before the bound check, so it has already shown the fifth star when this
	/// throws.
	/// </summary>
	void AcquireStar () {
		m_StarNumber++;
		CalculateFinalResult ();
		MyUIManager.instance.m_AttackMenuManager.OnAcquireStar (m_StarNumber);

		if (m_StarNumber > 4) {
			throw new Exception ();
		}
	}

	/// <summary>
	/// Castle loot per hit uses the same damage over health ratio scaling as buildings. Each
	/// running total is capped at the castle amount and set to the full amount once the castle is
	/// dead. The caller must pass an AIBuilding, because the cast result is used without a null
	/// check.
	/// </summary>
	public Vector3 AcquireResouceFromCastle (AIObject aio, float dps) {
		if (aio.m_AIRecord.m_ObjectTypeEnum != ObjectTypeEnum.CASTLE)
			return Vector3.zero;

		Vector3 rsrcValue = Vector3.zero;
		AIBuilding abTarget = aio as AIBuilding;

		// 금
		float m_fbGoldToBeAcquired = RateOfResourceFromCastle (m_EnemyCastleLevel, RscTypeEnum.RSC_GOLD);
		rsrcValue.x = m_fbGoldToBeAcquired * dps / abTarget.m_Health.GetRatio ();
		m_GoldFromCastle += rsrcValue.x;
		if (m_GoldFromCastle > m_fbGoldToBeAcquired)
			m_GoldFromCastle = m_fbGoldToBeAcquired;

		// 목
		float m_fbWoodToBeAcquired = RateOfResourceFromCastle (m_EnemyCastleLevel, RscTypeEnum.RSC_LUMBER);
		rsrcValue.y = m_fbWoodToBeAcquired * dps / abTarget.m_Health.GetRatio ();
		m_WoodFromCastle += rsrcValue.y;
		if (m_WoodFromCastle > m_fbWoodToBeAcquired)
			m_WoodFromCastle = m_fbWoodToBeAcquired;

		// 음식
		float m_fbFoodToBeAcquired = RateOfResourceFromCastle (m_EnemyCastleLevel, RscTypeEnum.RSC_FOOD);
		rsrcValue.z = m_fbFoodToBeAcquired * dps / abTarget.m_Health.GetRatio ();
		m_FoodFromCastle += rsrcValue.z;
		if (m_FoodFromCastle > m_fbFoodToBeAcquired)
			m_FoodFromCastle = m_fbFoodToBeAcquired;

		if (abTarget.IsDead ()) {
			m_GoldFromCastle = m_fbGoldToBeAcquired;
			m_WoodFromCastle = m_fbWoodToBeAcquired;
			m_FoodFromCastle = m_fbFoodToBeAcquired;
        }

		MyUIManager.instance.m_AttackMenuManager.UpdateWarRscChange ();

		return rsrcValue;
	}

	public float AcquireResouceFromBuilding (AIObject target, float dps) {
		if (!AIHelper.IsAIStorageType (target) &&
			!AIHelper.IsStorageBuildingType (target))
			return 0;

		AIBuilding abTarget = target as AIBuilding;

		// 0 marks the maximum as not yet computed. The lookup runs on the first hit, and it runs
		// again on every hit while the computed value stays 0.
		if (abTarget.m_MaxResouceToBeAcquired == 0) {
			abTarget.m_MaxResouceToBeAcquired = RateOfAcquiableResource (
				m_MyCastleLevel, m_EnemyCastleLevel, target);
		}

		// 1. 파괴한 건물이 가질 수 있는 자원의 양 체크
		float fbAcquiredResource = abTarget.m_MaxResouceToBeAcquired;
		// Loot per hit is the building's maximum scaled by damage over the health ratio that
		// GetRatio returns.
		fbAcquiredResource *= dps;
		fbAcquiredResource /= abTarget.m_Health.GetRatio ();

		IdValueContainer idValue = null;
		if (!m_ResourceBuildingList.ContainsKey (target.m_IO.m_UniqueId)) {
			idValue = new IdValueContainer ();
			idValue.m_Id = target.m_IO.m_UniqueId;
			idValue.m_Type = target.m_AIRecord.m_ObjectTypeEnum;
			idValue.m_Counter = fbAcquiredResource;
			m_ResourceBuildingList.Add (target.m_IO.m_UniqueId, idValue);
		} else {
			idValue = m_ResourceBuildingList [target.m_IO.m_UniqueId];
			idValue.m_Counter += fbAcquiredResource;
		}

		float temp = 0;
		// On the killing hit, any overshoot past the building's maximum is held in temp and
		// subtracted from the running total, so that building adds exactly its maximum. Example:
		// max 50, counter 53, so temp is 3 and the counter is reset to 50.
		if (abTarget.IsDead ()) {
			if (idValue.m_Counter > abTarget.m_MaxResouceToBeAcquired) {
				temp = idValue.m_Counter - abTarget.m_MaxResouceToBeAcquired;
			}
			idValue.m_Counter = abTarget.m_MaxResouceToBeAcquired;
		}


		RscTypeEnum rscType = AIHelper.TargetRsrcType (target);
		switch (rscType)
		{
		case RscTypeEnum.RSC_GOLD:
			m_CurrentGoldAcquired += fbAcquiredResource;
			m_CurrentGoldAcquired -= temp;

			// The running gold total never exceeds the battle-wide gold cap. When the cap is hit,
			// the building's counter is pinned to its own maximum.
			if (m_CurrentGoldAcquired > m_MaxGoldToBeAcquired) {
				m_CurrentGoldAcquired = m_MaxGoldToBeAcquired;

				if (idValue != null) {
					idValue.m_Counter = abTarget.m_MaxResouceToBeAcquired;
				}
			}
			// The returned value is this hit's raw amount, before the overshoot and cap
			// adjustments.
			return fbAcquiredResource;

		case RscTypeEnum.RSC_LUMBER:
			m_CurrentWoodAcquired += fbAcquiredResource;
			m_CurrentWoodAcquired -= temp;

			if (m_CurrentWoodAcquired > m_MaxWoodToBeAcquired) {
				m_CurrentWoodAcquired = m_MaxWoodToBeAcquired;

				if (idValue != null) {
					idValue.m_Counter = abTarget.m_MaxResouceToBeAcquired;
				}
			}
			return fbAcquiredResource;

		case RscTypeEnum.RSC_FOOD:
			break;
		}

		return 0;
	}

	/// <summary>
	/// For the castle, the preset chest is returned, and it may be null. Add throws if the same
	/// building is looted twice.
	/// </summary>
	public AcquiredItem AcquireGemFromBuilding (AIObject aio) {
		if (aio.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.CASTLE) {
			if (m_ChestItem != null) {
				m_ChestItem.m_BuildingObjectType = aio.m_AIRecord.m_ObjectTypeEnum;
				m_AcquiredGemDic.Add (aio.m_IO.m_UniqueId, m_ChestItem);
			}

			return m_ChestItem;
		}

		if (!m_DefinedGemDic.ContainsKey (aio.m_IO.m_UniqueId)) {
			return null;
		}

		m_AcquiredGemDic.Add (aio.m_IO.m_UniqueId, m_DefinedGemDic[aio.m_IO.m_UniqueId]);
		MyUIManager.instance.m_AttackMenuManager.OnAcquireBonusGem (
			m_DefinedGemDic[aio.m_IO.m_UniqueId].m_Type, m_DefinedGemDic[aio.m_IO.m_UniqueId].m_Level, aio);

		return m_DefinedGemDic[aio.m_IO.m_UniqueId];
	}

	/// <summary>
	/// The checks run in order and the first one that holds returns true. The attack counts as over
	/// only when no skill is alive, every entry in m_EnemyNumList has a matching scroll death,
	/// every tracked unit has died as often as m_EnemyDic expects, and the AI manager reports no
	/// remaining attack units.
	/// </summary>
	public bool IsAttackInProgress () {
		if (m_SkillList.Count > 0)
			return true;

		if (m_DicDeployedScroll.Count < m_EnemyNumList.Count)
			return true;

		// With a guild house, m_EnemyDic may hold one more entry than m_DicAttackUnit, but only
		// after the guild house has been deployed.
		if (m_EnemyDic.Count > m_DicAttackUnit.Count) {
			if (m_bHaveGuildHouse) {
				if (!m_IsGuildHouse) {
					return true;
				}

				if (m_EnemyDic.Count - m_DicAttackUnit.Count > 1) {
					return true;
				}
			} else {
				return true;
			}
		}

		foreach (KeyValuePair<ulong, GachaCombatUnit> data in m_DicAttackUnit) {
			// A zero key is treated as still in progress.
			if (data.Key == 0ul) {
				return true;
			}

			// The indexer throws KeyNotFoundException if a deployed item id has no entry in
			// m_EnemyDic.
			if (data.Value.m_iNumDie < m_EnemyDic[data.Key]) {
				return true;
			}
		}

		if (MyGameManager.instance.m_ActivePlayer.kAIManager.HasRemainingAttackUnit ()) {
			return true;
		}

		return false;
	}

	public void LootRate (out int goldCount, out int woodCount) {
		int gold = 0;
		int wood = 0;

		foreach (KeyValuePair<ulong, IdValueContainer> data in m_ResourceBuildingList) {
			RscTypeEnum rscType = AIHelper.TargetRsrcType (data.Value.m_Type);
			switch (rscType) {
			case RscTypeEnum.RSC_GOLD:
				{
					// The small epsilon keeps a float such as 49.99999 from truncating to 49.
					gold += (int)((float)data.Value.m_Counter + 0.00002f);
				}
				break;
			case RscTypeEnum.RSC_LUMBER:
				{
					wood += (int)((float)data.Value.m_Counter + 0.00002f);
				}
				break;
			}
		}
		goldCount = gold;
		woodCount = wood;
	}
}

#if false // repeats of classes built from GlobalHandler_Data.cs, Gacha_UnitData.cs and CombatHero.cs (see README)

/// <summary>
/// 오브젝트 관련 한 데이터 컨테이너
/// </summary>
[System.Serializable]
public class IdContainer {
	public ulong m_Id;
	public ObjectTypeEnum m_Type;
}

[System.Serializable]
public class GachaCombatUnit {
	public int m_ItemID;
	public int m_iNumDeploy;
	public int m_iNumDie;
	public ObjectTypeEnum m_ObjType;
	public int m_iLevel;

	public int m_CampId;			// 어느 방어타워에 의해 생성됐어야 하는지
	public ObjectTypeEnum m_CampType;
}

[System.Serializable]
public class GachaDefenceUnit {
	public int m_ItemID;
	public int m_iNumDie;
	public ObjectTypeEnum m_ObjType;
	public int m_iLevel;
	public int m_icamptype;	// 유닛을 만든 방어건물 타입
}

/// <summary>
/// 건물에 대한 데이터 컨테이너. 건물의 아이디와 건물의 타입, 수치 값을 갖는다.
/// </summary>
[System.Serializable]
public class IdValueContainer {
	public ulong m_Id;
	public ObjectTypeEnum m_Type;
	public float m_Counter;
}

[System.Serializable]
public class CombatBuff {
	public ObjectTypeEnum m_Type;
	public int m_iLevel;
}

[System.Serializable]
public class CombatHero {
	public ObjectTypeEnum m_Type;
	public int m_iLevel;
	public int m_iGachaItemID;
	public bool m_bDied;
	public List<CombatBuff> m_ListHeroBuff = new List<CombatBuff>();
}
#endif
