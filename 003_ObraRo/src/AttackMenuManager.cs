using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-battle HUD (in game.unity, on MyUIManager's object). It holds the attack deck's unit
/// slots, deploys the selected unit where the player touches (the first deploy of a preview
/// starts the war), runs the auto deploy, ends the war once the attacker can do no more damage,
/// and shows the battle's progress (stars, destruction, loot).
/// </summary>
public class AttackMenuManager : MonoBehaviour
{
	public GameObject m_MenuBody;                 // shown once the loading screen is gone
	public float m_fDeployInterval = 0.1f;        // a held tap deploys one unit per interval
	public float m_fCheckDamageInterval = 1.0f;
	public PeldeRixTimer m_WarTimer;              // the HUD's clock: the preview's wait, then the war's time
	public GameObject m_UnitButtonTemplate;       // a deck button (AttackUnitButton), copied once per unit kind
	[NonSerialized] public List<AttackUnitButton> m_UnitButtons = new List<AttackUnitButton>();

	[NonSerialized] public GameObject m_ActiveObject = null;   // prefab of the selected unit
	[NonSerialized] public bool m_bFriendAttack = false;
	[NonSerialized] public string m_FriendPlatformID = string.Empty;
	[NonSerialized] public bool m_bItemGained = false;

	// Shown state.
	[NonSerialized] public GameClient m_ZoneOwner = null;
	[NonSerialized] public string m_ZoneOwnerText = string.Empty;
	[NonSerialized] public Vector3 m_ZoneOwnerOffset = Vector3.zero;
	[NonSerialized] public int m_iStarNumber = 0;
	[NonSerialized] public int m_iDestructRate = 0;
	[NonSerialized] public bool m_bVictory = false;
	[NonSerialized] public int m_iRankPoint = 0;
	[NonSerialized] public float m_fShownGold = 0;
	[NonSerialized] public float m_fShownWood = 0;
	[NonSerialized] public List<AcquiredItem> m_BonusGems = new List<AcquiredItem>();
	[NonSerialized] public List<ulong> m_DiedHeroIds = new List<ulong>();
	[NonSerialized] public bool m_bWaitFriendHeroInfo = false;

	BattleZone m_Zone = null;
	bool m_bActive = false;
	UsedUnitInfo m_SelectedUnit = null;
	int m_iTapDeployed = 0;
	bool m_bWarStartRequested = false;
	bool m_bAutoDeploy = false;
	bool m_bWarEndRequested = false;
	Coroutine m_CheckDamageCo = null;

	/// <summary>
	/// True while a war (PvP or PvE) is being fought, not during its preview or result.
	/// </summary>
	public static bool IsNowWarState()
	{
		return MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWar) ||
			MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack);
	}

	static bool IsPreviewState()
	{
		return MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWarPreview) ||
			MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttackPreview);
	}

	// The attack deck; AutoAttackManager passes indexes into the same list.
	List<UsedUnitInfo> Deck
	{
		get { return MyGameManager.instance.m_ActivePlayer.userDeck.UsedObjectList; }
	}

	public void Activate(BattleZone zone)
	{
		m_Zone = zone;
		m_bActive = true;
		m_bWarStartRequested = false;
		m_bWarEndRequested = false;
		m_bAutoDeploy = false;
		m_bItemGained = false;
		m_bVictory = false;
		m_iStarNumber = 0;
		m_iDestructRate = 0;
		m_BonusGems.Clear();
		m_DiedHeroIds.Clear();
		m_iTapDeployed = 0;
		m_WarTimer.Init(gameObject, "OnEndWait");
		// The camps' army goes into the deck (the altar's hero went in as the village was left).
		MyGameManager.instance.m_ActivePlayer.userDeck.ResetBeforeBattle();
		SetUnitButtons();

		// The first unit with something left to deploy is selected.
		m_SelectedUnit = null;
		m_ActiveObject = null;
		foreach (UsedUnitInfo unit in Deck)
		{
			if (unit.m_ObjType != ObjectTypeEnum.NONE && unit.m_CurUnitCount > 0)
			{
				SelectUnit(unit);
				break;
			}
		}
	}

	public void DeActivate()
	{
		m_bActive = false;
		m_bAutoDeploy = false;
		m_SelectedUnit = null;
		m_ActiveObject = null;
		m_Zone = null;
		m_WarTimer.StopTime(true);
		if (m_CheckDamageCo != null)
		{
			StopCoroutine(m_CheckDamageCo);
			m_CheckDamageCo = null;
		}
		if (m_MenuBody != null)
			NGUITools.SetActive(m_MenuBody, false);
	}

	/// <summary>
	/// The loading screen is gone: the HUD's body can be shown and the preview's wait runs.
	/// </summary>
	public void OnStartWait()
	{
		if (m_MenuBody != null)
			NGUITools.SetActive(m_MenuBody, true);
		m_WarTimer.StartWait();
	}

	/// <summary>
	/// The preview's wait is over (m_WarTimer's call): the war starts as with the first unit put down.
	/// </summary>
	void OnEndWait(GameObject timer)
	{
		m_WarTimer.StopTime(true);
		RequestWarStart();
	}

	void RequestWarStart()
	{
		if (m_bWarStartRequested)
			return;
		m_bWarStartRequested = true;
		if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttackPreview))
			GamePacketSend.instance.dvv((ulong)(int)MyUIManager.instance.m_Serialize);
		else
			GamePacketSend.instance.dwa();
	}

	void SelectUnit(UsedUnitInfo unit)
	{
		m_SelectedUnit = unit;
		m_ActiveObject = unit == null ? null : IsoMapManager.m_ObjectLayer.GetObjectSet().GetPrefab(unit.m_ObjType);
		foreach (AttackUnitButton button in m_UnitButtons)
			button.SetSelected(button.m_UnitInfos.Contains(unit));
	}

	/// <summary>
	/// The deck's buttons: one per unit kind and level, holding its entries (the button shows their
	/// count); a click selects the kind (OnClickUnitButton).
	/// </summary>
	void SetUnitButtons()
	{
		foreach (AttackUnitButton old in m_UnitButtons)
			Destroy(old.gameObject);
		m_UnitButtons.Clear();
		foreach (UsedUnitInfo unit in Deck)
		{
			if (unit.m_ObjType == ObjectTypeEnum.NONE)
				continue;
			AttackUnitButton button = m_UnitButtons.Find(b => b.m_UnitInfos[0].m_ObjType == unit.m_ObjType && b.m_UnitInfos[0].m_UnitLevel == unit.m_UnitLevel);
			if (button == null)
			{
				GameObject copy = (GameObject)Instantiate(m_UnitButtonTemplate);
				copy.transform.parent = m_UnitButtonTemplate.transform.parent;
				NGUITools.SetActive(copy, true);
				button = copy.GetComponent<AttackUnitButton>();
				button.Reset();
				m_UnitButtons.Add(button);
			}
			button.AddUnitButton(unit);
		}
	}

	void OnClickUnitButton(GameObject go)
	{
		UsedUnitInfo unit = go.GetComponent<AttackUnitButton>().GetValidUnitInfo();
		if (unit != null)
			SelectUnit(unit);
	}

	/// <summary>
	/// Selects the first deck entry of the type that still has units.
	/// </summary>
	public void SetScrollToReadyTroops(ObjectTypeEnum objType)
	{
		foreach (UsedUnitInfo unit in Deck)
		{
			if (unit.m_ObjType == objType && unit.m_CurUnitCount > 0)
			{
				SelectUnit(unit);
				return;
			}
		}
	}

	public bool HaveDeploySlot()
	{
		return m_bActive && m_SelectedUnit != null && m_SelectedUnit.m_CurUnitCount > 0;
	}

	/// <summary>
	/// A tap deploys one unit of the selected slot on the touched tile.
	/// </summary>
	public void TryDeploy()
	{
		m_iTapDeployed = 0;
		if (HaveDeploySlot() == false)
			return;
		if (DeployUnit(m_SelectedUnit, IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint()))
			m_iTapDeployed = 1;
	}

	/// <summary>
	/// A held tap keeps deploying: one unit at its start and one more each m_fDeployInterval, e.g.
	/// 0.35 seconds held with 0.1 gives four units.
	/// </summary>
	public void TryDeploy(float actionTime)
	{
		int target = 1 + (int)(actionTime / m_fDeployInterval);
		while (m_iTapDeployed < target && HaveDeploySlot())
		{
			if (DeployUnit(m_SelectedUnit, IsoMapManager.m_ObjectLayer.GetTileIndexFromScreenPoint()) == false)
				return;
			m_iTapDeployed++;
		}
	}

	public void AutoDeployStart()
	{
		if (m_bActive)
			m_bAutoDeploy = true;
	}

	public void AutoDeployStop()
	{
		m_bAutoDeploy = false;
	}

	void Update()
	{
		if (m_bAutoDeploy == false)
			return;
		// One unit a frame until the order is used up.
		if (AutoAttackManager.Instance.Update() == false)
			AutoDeployStop();
	}

	/// <summary>
	/// Deploys one unit of deck entry index on the tile or, when that tile is not free, on a free
	/// tile around it. An entry that cannot be deployed stops the auto deploy.
	/// </summary>
	public void TryAutoDeploy(int index, float actionTime, Vector2 tileIndex)
	{
		List<UsedUnitInfo> deck = Deck;
		if (index < 0 || index >= deck.Count || deck[index].m_CurUnitCount <= 0)
		{
			AutoDeployStop();
			return;
		}
		IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
		if (layer.CheckPureDeploy(tileIndex) == false)
			tileIndex = layer.GetFreeCellAround((int)tileIndex.x, (int)tileIndex.y);
		if (DeployUnit(deck[index], tileIndex) == false)
			AutoDeployStop();
	}

	/// <summary>
	/// Spawns one unit of the entry on the tile for the attacker (Relation.ME), counts it in the
	/// battle result and records it for the replay. A tile outside the map or in a deploy-protected
	/// or built area deploys nothing. The first deploy of a preview asks the server to start the
	/// war.
	/// </summary>
	bool DeployUnit(UsedUnitInfo unit, Vector2 tileIndex)
	{
		if (m_bActive == false || unit == null || unit.m_CurUnitCount <= 0)
			return false;
		if (IsNowWarState() == false && IsPreviewState() == false)
			return false;

		IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
		if (tileIndex.x < 0 || tileIndex.y < 0 || tileIndex.x >= layer.TILE_COUNT.x || tileIndex.y >= layer.TILE_COUNT.y)
			return false;
		if (layer.CheckPureDeploy(tileIndex) == false)
			return false;

		if (IsPreviewState())
			RequestWarStart();

		IsoObject io = IsoObjectHelper.CreateAndLoadAIObject(unit.m_ObjType, unit.m_UnitLevel, Relation.ME, tileIndex);
		if (io == null)
			return false;

		unit.m_CurUnitCount--;
		foreach (AttackUnitButton button in m_UnitButtons)
			if (button.m_UnitInfos.Contains(unit))
				button.UpdateTotalUnitNum();
		// The defenders' target lists take in the new unit's kind.
		m_Zone.RefreshZone();
		AIObject aio = io.m_AIO;
		aio.m_CreateFromDeploy = true;
		aio.m_iGachaItemID = (int)unit.m_Uid;

		CombatResult combat = MyGameManager.instance.m_ActivePlayer.m_LocalBattleManager;
		if (combat != null)
		{
			if (aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
				combat.OnHeroDeploy(aio, unit.m_HelperUniqId == 0);
			else
				combat.OnDeployUnitCheck(aio);
		}

		// The replay records the unit's spawn itself: AIMan.TrySettingInfoForSimSpawn, as the unit picks its first target (m_CreateFromDeploy).

		// An emptied slot hands the selection to the next entry of the same type.
		if (unit == m_SelectedUnit && unit.m_CurUnitCount <= 0)
			SetScrollToReadyTroops(unit.m_ObjType);
		return true;
	}

	/// <summary>
	/// Once the war is on, its time runs and every m_fCheckDamageInterval the HUD checks whether
	/// the attacker can still do damage: with no unit left to deploy and none of his units alive,
	/// with the enemy fully destroyed, or with the war's time over, the war ends and its result is
	/// sent.
	/// </summary>
	public void StartCheckCanDamageToOpponent()
	{
		m_WarTimer.StartWar();
		if (m_CheckDamageCo != null)
			StopCoroutine(m_CheckDamageCo);
		m_CheckDamageCo = StartCoroutine(CheckCanDamageToOpponent());
	}

	IEnumerator CheckCanDamageToOpponent()
	{
		while (m_bActive && m_bWarEndRequested == false)
		{
			yield return new WaitForSeconds(m_fCheckDamageInterval);
			if (IsNowWarState() == false)
				continue;
			if (m_iDestructRate >= 100 || CanDamageToOpponent() == false || m_WarTimer.m_bWarTimeEnd)
			{
				EndWar();
				yield break;
			}
		}
	}

	bool CanDamageToOpponent()
	{
		if (m_bAutoDeploy)
			return true;
		foreach (UsedUnitInfo unit in Deck)
		{
			if (unit.m_ObjType != ObjectTypeEnum.NONE && unit.m_CurUnitCount > 0)
				return true;
		}
		// The attacker's side keeps its objects by type (its object list holds heroes only).
		Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> mine = m_Zone != null ? m_Zone.GetObjectTypeDb(Relation.ME) : null;
		if (mine != null)
		{
			foreach (Dictionary<ulong, IsoObject> ofType in mine.Values)
			{
				foreach (IsoObject io in ofType.Values)
				{
					if (io == null || io.m_AIO == null || io.m_AIO.IsDead())
						continue;
					ObjectGroupEnum group = io.m_AIO.m_AIRecord.m_ObjectGroupEnum;
					if (group == ObjectGroupEnum.MOVEUNIT || group == ObjectGroupEnum.HERO)
						return true;
				}
			}
		}
		return false;
	}

	void EndWar()
	{
		m_bWarEndRequested = true;
		m_bAutoDeploy = false;
		m_WarTimer.CalEndWarTime();
		m_WarTimer.StopTime(true);
		CombatResult combat = MyGameManager.instance.m_ActivePlayer.m_LocalBattleManager;
		if (combat != null)
			combat.CalculateFinalResult();
		bool bPve = MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack);
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToWarResult;
		if (bPve)
			GamePacketSend.instance.dwn();
		else
			GamePacketSend.instance.dvv();
	}

	// ---- shown state ----

	public void SetZoneOwnerInfo(GameClient owner, int x, int y, int z)
	{
		m_ZoneOwner = owner;
		m_ZoneOwnerText = string.Empty;
		m_ZoneOwnerOffset = new Vector3(x, y, z);
	}

	public void SetPveZoneOwnerInfo(string ownerText, int x, int y, int z)
	{
		m_ZoneOwner = null;
		m_ZoneOwnerText = ownerText;
		m_ZoneOwnerOffset = new Vector3(x, y, z);
	}

	public void UpdateWarRscChange()
	{
		CombatResult combat = MyGameManager.instance.m_ActivePlayer.m_LocalBattleManager;
		if (combat == null)
			return;
		m_fShownGold = combat.m_CurrentGoldAcquired + combat.m_CurrentGoldAcquiredFromCastle;
		m_fShownWood = combat.m_CurrentWoodAcquired + combat.m_CurrentWoodAcquiredFromCastle;
	}

	public void UpdateRankPoint()
	{
		CombatResult combat = MyGameManager.instance.m_ActivePlayer.m_LocalBattleManager;
		if (combat != null)
			m_iRankPoint = combat.m_RankPoint;
	}

	public void OnVictory()
	{
		m_bVictory = true;
	}

	public void OnAcquireStar(int starNumber)
	{
		m_iStarNumber = starNumber;
	}

	public void OnChangeDestructRate(int rate)
	{
		m_iDestructRate = rate;
	}

	public void OnAcquireBonusGem(ObjectTypeEnum type, int level, AIObject from)
	{
		AcquiredItem gem = new AcquiredItem();
		gem.m_Type = type;
		gem.m_Level = level;
		m_BonusGems.Add(gem);
	}

	public void OnAttackHeroDie(IsoObject hero)
	{
		if (hero != null)
			m_DiedHeroIds.Add(hero.m_UniqueId);
	}

	public void OnResurrection(IsoObject revived, ulong parentId, ulong targetId)
	{
		// The hero is back on the field.
		if (revived != null)
			m_DiedHeroIds.Remove(targetId);
	}

	public void OnRequestFriendHeroInfo()
	{
		m_bWaitFriendHeroInfo = true;
	}
}
