using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using ObraRo;

/// <summary>
/// Base for every play area; subclasses supply object lookups, win and lose rules and resource
/// handling, while this class keeps the shared background, area-kind checks and storage spreading.
/// </summary>
public abstract class Zone
{
	public Relation m_Relation = Relation.NEUTRAL;

	public ZoneState m_ZoneState = ZoneState.LOGIN;

	public ZoneType m_ZoneType = ZoneType.MY_ZONE;

	/// <summary>
	/// Static so one background instance is shared by all areas and survives switching between
	/// them; ResetBackGround clears the reference without destroying the object.
	/// </summary>
	public static GameObject m_BackGroundObject = null;
	public static MapLookEnum m_SelectedMapLookEnum = MapLookEnum.GRASS;

	ulong _DbKey;
	public ulong DbKey {
		get { return _DbKey; }
		set { _DbKey = value; }
	}

	public abstract bool CheckRelation(AIObject aio, Relation relation);
	public abstract bool IsMyObject(AIObject aio);
	public abstract bool AddExperience(AIObject aio, ExpEnum expEnum);
	public abstract void InitZone();
	public abstract void ReleaseZone();
	public abstract void UpdateZone();
	public abstract bool IsGameOver();
	public abstract bool IsWin(Relation relation);
	public abstract bool IsLose(Relation relation);
	public abstract bool HasObjectGroup(ObjectGroupEnum groupEnum);
	public abstract Dictionary<ulong, IsoObject> GetClassTypeList(Relation relation, ObjectClassTypeEnum classType);
	public abstract Dictionary<ulong, IsoObject> GetEnemyClassTypeList(Relation relation, ObjectClassTypeEnum classType);
	public abstract Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetTargetObjectTypeDb(IsoObject isoObject);
	public abstract Dictionary<ulong, IsoObject> GetZoneObjects(Relation relation);
	public abstract Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> GetClassTypeDb(Relation relation);
	public abstract Dictionary<ObjectClassTypeEnum, Dictionary<ulong, IsoObject>> GetEnemyClassTypeDb(Relation relation);
	public abstract Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetObjectTypeDb(Relation relation);
	public abstract Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetAllyObjectTypeDb(IsoObject isoObject);
	public abstract Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetEnemyObjectTypeDb(Relation relation);
	public abstract List<IsoObject> GetObjectList(Relation relation);
	public abstract int GetObjectCount(ObjectTypeEnum objectType);
	public abstract Dictionary<ulong, IsoObject> GetObjectTypeList(Relation relation, ObjectTypeEnum objectType);
	public abstract Dictionary<ulong, IsoObject> GetAllyClassTypeList(Relation relation, ObjectClassTypeEnum classType);
	public abstract Dictionary<ulong, IsoObject> GetMyClassTypeList(ObjectClassTypeEnum classType);
	public abstract void SetObjectStatus(AIObject aio, uint level);
	public abstract ulong GetMyDbKey();
	public abstract ulong GetEnemyDbKey();
	public abstract void AddResource(RscTypeEnum rscType, int value);
	public abstract GameClient MyBF();
	// GameClient asks for the same player under this name.
	public GameClient GetActivePlayer() { return MyBF(); }

	// Names other callers use for the lookups above.
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> UsableObjectListInAI(IsoObject isoObject, bool includeAll) { return GetTargetObjectTypeDb(isoObject, includeAll); }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> UsableAllObjectListInAI(IsoObject isoObject, bool includeAll) { return GetTargetObjectTypeDb(isoObject, includeAll); }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> UsableBreakerObjListInAI(IsoObject isoObject) { return GetTargetObjectTypeDb(isoObject); }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> _GetLocationObjects(Relation relation) { return GetObjectTypeDb(relation); }
	public int GetNumberOfIsoObject(ObjectTypeEnum objectType) { return GetObjectCount(objectType); }
	public int GetObjectNumber(ObjectTypeEnum objectType) { return GetObjectCount(objectType); }
	public List<IsoObject> GetIsoObjectList(Relation relation) { return GetObjectList(relation); }
	public Dictionary<ulong, IsoObject> LookUp_ObjectListInAI(Relation relation, ObjectClassTypeEnum classType) { return GetClassTypeList(relation, classType); }
	public Dictionary<ulong, IsoObject> FindAllIsoObjects(Relation relation, ObjectClassTypeEnum classType) { return GetClassTypeList(relation, classType); }
	public Dictionary<ulong, IsoObject> GetBuildList(Relation relation, ObjectClassTypeEnum classType) { return GetClassTypeList(relation, classType); }
	public virtual GameClient GetOppositePlayerGameClient() { return GetBF(Relation.ENEMY); }
	public virtual GameClient GetPlayerGameClient(Relation relation) { return GetBF(relation); }
	public virtual AIObject GetSpawnObject(Relation relation) { return GetSelfAIObject(relation); }
	public AIObject GetRelation(Relation relation) { return GetSelfAIObject(relation); }
	public bool OnConstructionEnd(AIObject aio, ExpEnum expEnum) { return AddExperience(aio, expEnum); }
	public bool IncreaseForBuild(AIObject aio, ExpEnum expEnum) { return AddExperience(aio, expEnum); }
	public ZoneType zoneType { get { return m_ZoneType; } }
	public ZoneType zonetype { get { return m_ZoneType; } }
	// The owner's zone number (what a collect reply carries as PlayerId).
	public ulong zoneIndex { get { return MyBF().m_ZoneNo; } }
	public GameClient __nf299791cddd3d6664f667084() { return MyBF(); }
	public List<AIObject> GetListAIObjFromDict(Dictionary<ulong, IsoObject> src) { return sortListByCounter(src); }
	// Fences are looked up among the owner's objects; the callers pick the AIOuterFence ones.
	public Dictionary<ulong, IsoObject> UpdatedBaseLocDictionary() { return GetZoneObjects(m_Relation); }
	public bool AddIsoObject(AIObject aio, uint maxLevel) { return GetBF(aio.m_Relation).AddObject(aio); }
	// The move arrows follow the object they were shown for (its place may have changed).
	public void ArrowPositionUpdate() { IsoMoveArrow.TryUpdateDepth(); }
	// The background (grass or terrain look) is refreshed to this zone's look.
	public void UpdateDecorations() { ShowBackGround(GetMapLook()); }

	/// <summary>
	/// Gives every object new ids from the id generator in the order of their old ids, so the ids
	/// match the fixed start values a replay was recorded with. All are taken out of the id maps
	/// before any is put back, so an old id never clashes with a new one.
	/// </summary>
	public void ResetObjectId()
	{
		IsoObjectManager manager = IsoMapManager.instance.m_IsoObjectManager;
		List<IsoObject> list = new List<IsoObject>(manager.GetObjectDict().Values);
		list.Sort((a, b) => a.m_UniqueId.CompareTo(b.m_UniqueId));
		List<GameClient> owners = new List<GameClient>();
		foreach (IsoObject io in list)
		{
			manager.RemoveObject(io.m_UniqueId);
			GameClient client = io.m_AIO ? GetBF(io.m_AIO.m_Relation) : null;
			if (client != null && client.m_dicTotalObject.ContainsKey(io.m_UniqueId))
				client.RemoveObject(io.m_AIO);
			else
				client = null;
			io.m_UniqueId = (io.m_AIO && (io.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT || io.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BULLET))
				? ++IdGenerator.m_EGenerator.m_Generator : ++IdGenerator.m_IoGenerator.m_Generator;
			owners.Add(client);
		}
		for (int i = 0; i < list.Count; ++i)
		{
			manager.AddObject(list[i].m_UniqueId, list[i]);
			if (owners[i] != null)
				owners[i].AddObject(list[i].m_AIO);
		}
	}

	// After the war result the battle's objects stay on screen only as a picture: their AI stops.
	public void MakeDisplayDummy()
	{
		Dictionary<ulong, IsoObject> objects = GetAllZoneObjects();
		if (objects == null)
			return;
		foreach (IsoObject io in objects.Values)
			if (io.m_AIO)
				io.m_AIO.enabled = false;
	}
	// The owner's race (human is the only one) and the city kind whose wall archers are managed.
	public RaceTypeEnum fqa = RaceTypeEnum.RT_HUMAN;
	public PlayerKind m_PlayerKind = PlayerKind.Friend;
	// Layout version of the zone data this client holds; packets for another version are refused.
	public GameProtocol.MYZONE_VERSION encMyzoneVersion = GameProtocol.MYZONE_VERSION.CURRENT;
	public HIVE_SERVICE_TYPE m_HiveSTA = HIVE_SERVICE_TYPE.NONE;
	public CurrentBattleStageType m_CurrentBattleStageType = CurrentBattleStageType.CBST_VILLAGE;
	// Percent spread of worker/shelter timings follows the zone's level.
	public int Caliber { get { return GetZoneLevel(); } }
	// The two occupation kinds (see IsControllableZone).
	public bool IsOccupyStage() { return ZoneType.SHAKEUNITOCCUPYAREA == m_ZoneType || ZoneType.SCOURGING_WAR == m_ZoneType; }
	// The war is on: a start-war reply set NOWWAR, or a replay zone that starts in BATTLE.
	public bool HasCombatStarted() { return m_ZoneState == ZoneState.ZONESTATE_NOWWAR || m_ZoneState == ZoneState.BATTLE; }
	// Pve maps draw their ground from the Pve tile list (1), the others from the common one (0).
	public int __necabcf9456f655b8133caeb0() { return (this is PveAttackZone || this is PveDefenseZone) ? 1 : 0; }
	// The total of own units that go to war.
	public int __ndc0e9c3658a1a3ed1ec94274() { return GetObjectList(Relation.ME).Count(io => io.m_AIO is AIMan); }
	// A worker's shelter is the camp it came from.
	public AIObject __ne8546cc76760ca144478fd5a(IsoObject worker)
	{
		IsoObject camp = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(((AIMan)worker.m_AIO).m_ParentCampId);
		return camp != null ? camp.m_AIO : null;
	}
	// A finished building is saluted by one of the owner's civilians.
	public void TrySalute(AIBuilding building)
	{
		foreach (IsoObject io in GetObjectList(m_Relation))
		{
			AICivilian civilian = io.m_AIO as AICivilian;
			if (civilian != null)
			{
				civilian.SetMoveToSalute(building);
				return;
			}
		}
	}
	// Battle state that GameClient hands on under other names (playAlgorithmMan, CampHeroState,
	// m_BattleData, m_NoAttack).
	// This client runs the battle itself (a replay only plays it back), so it reports commands.
	public bool CheckIfAlgClient() { return !IsReplay(); }
	// Skill cool-downs run while a battle or its replay is on.
	public bool CheckIfCanPlayerAlgorithm() { return IsBattle() || IsReplay(); }
	public bool CheckIfCanPlayerAlgWithImportantSkillCheck() { return IsBattle(); }
	// A skill used in a zone without its player is a fault.
	public bool CheckIfCanPlayerAlg() { return IsSetupPending(); }
	public bool IsQuickSimMove() { return IsReplay(); }
	// A hero can't be inside its camp while it is sent home (a fault).
	public bool IsCampInsideHero() { return IsSetupPending(); }
	public bool IsInFreeRoamBossMap() { return this is PveAttackZone; }
	public bool IsSkillEffectBlocked() { return !HasCombatStarted(); }
	public Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetLayerTypeDic(IsoObject isoObject) { return GetTargetObjectTypeDb(isoObject, true); }
	public bool IsReplaying() { return IsReplay(); }
	public bool CanResurrect() { return HasCombatStarted(); }
	// The player's units may not attack (they idle instead of searching).
	public bool m_NoAttack;
	// The main camera is switched on (it stays off while the start-up loading screen shows).
	public void ActivateCamera()
	{
		foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(Camera)))
		{
			Camera camera = (Camera)o;
			if (camera.CompareTag("MainCamera"))
				camera.enabled = true;
		}
	}
	// (GameClient's m_UIRecordInstance and Mode.) A replay scene records nothing; mines stay
	// unseen (no flame) in a war and its replay until they go off.
	public bool isReplayV2Scene() { return IsReplay(); }
	// (GameClient's m_MyData.) The data played is this client's own (live), not a recording.
	public bool IsMyData() { return !IsReplay(); }
	public bool isNoFlame() { return IsBattle() || IsReplay(); }
	// Units driven by recorded commands (replay); a visitor in a friend's base only looks.
	public bool IsAgent() { return IsReplay(); }
	public bool IsGuest() { return this is FriendZone; }
	// The zone's objects are cleared before a replay zone is built on it.
	public void ClearGirls() { ClearZone(); }
	public bool isBattleZoneOrHasUsedHeros() { return IsBattle() || HasCombatStarted(); }
	// Replays record no war report.
	public bool IsAutoAttackTemp() { return IsReplay(); }
	// A zone without its owner player is not set up yet; buildings can't go idle in it.
	public bool IsSetupPending() { return MyBF() == null; }
	public bool CheckFirstInit() { return IsSetupPending(); }
	public bool OnArrivedLocation() { return IsSetupPending(); }
	// Fences stop only ground units; flyers pass over them.
	public bool FFrameFenceBlockDisable(AIMan man) { return man.m_AIRecord.m_MoveTypeEnum == MOVETYPE.AIR; }
	// Formation pathing (A/B) is used only in a war.
	public bool FLobbyWellCome() { return IsBattle() || IsReplay(); }
	public bool HasRemainingAttackUnit()
	{
		foreach (IsoObject io in GetObjectList(Relation.ME))
		{
			if (io.m_AIO is AIMan && io.m_AIO.m_Relation == Relation.ME)
				return true;
		}
		return false;
	}
	// A dead object leaves its owner's lists (the combat result counts it afterwards).
	public bool DieAIObject(AIObject aio, ExpEnum expEnum)
	{
		AddExperience(aio, expEnum);
		return GetBF(aio.m_Relation).RemoveObject(aio);
	}
	// An object whose id changes (a new building re-keyed by the build reply) leaves its owner's
	// lists under the old id and is registered again under the new one.
	public void RegisterCollectorIfCollectable(AIObject aio, Relation relation)
	{
		if (aio.m_Relation == relation)
			GetBF(relation).AddObject(aio);
	}
	public bool RemoveFromRegisterCollector(AIObject aio)
	{
		return GetBF(aio.m_Relation).RemoveObject(aio);
	}
	public ZoneState m_zoneState { get { return m_ZoneState; } set { m_ZoneState = value; } }

	// A recorded battle is being played back in this zone (nothing is recorded then).
	public bool IsReplay() { return this is ReplayZone; }
	public bool IsReplayMode_Play() { return IsReplay(); }
	public bool IsBattle() { return this is BattleZone; }
	// Replay playback drives units through the Sim states and records nothing: idle and
	// production states are not entered, units leave at once when the war ends.
	public bool fqh() { return IsReplay(); }
	public bool mri() { return IsReplay(); }
	public bool IsSimul() { return IsReplay(); }
	// A live battle: passive skills answer hits and units strike back.
	public bool mrj() { return IsBattle(); }
	// Ambient effects (rain, sleeping workers) are left out of battles and replays.
	public bool mrk() { return IsBattle() || IsReplay(); }
	// Abnormal effects (stun, poison, ...) exist only in combat.
	public bool canUseAbnormalMaiFu() { return IsBattle() || IsReplay(); }

	/// <summary>
	/// A collect reply gives the owner's new total of rscType, already counted by the server, so
	/// the stock is set to it (the difference goes into or out of the silos), not increased.
	/// </summary>
	public void DoHouseResourceChange(RscTypeEnum rscType, int total)
	{
		GameClient owner = MyBF();
		int diff = total - owner.GetRscAmount(rscType);
		if (diff > 0)
			owner.AddResource(rscType, diff);
		else if (diff < 0)
			owner.AddResourceWithoutServerSave(rscType, -diff);
	}
	public abstract GameClient GetBF(Relation relation);
	public abstract void ClearZone();
	public abstract Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetTargetObjectTypeDb(IsoObject isoObject, bool includeAll);
	public abstract Dictionary<ObjectTypeEnum, Dictionary<ulong, IsoObject>> GetFriendObjectTypeDb(IsoObject isoObject, bool includeAll);
	public abstract int GetZoneLevel();
	public abstract void OnEnterZone();
	public abstract void OnLeaveZone();
	public abstract Dictionary<ulong, IsoObject> GetAllZoneObjects();
	public abstract void RefreshZone();
	public abstract AIObject GetSelfAIObject(Relation relation);

	#region Zone 활성화
	public virtual void SetActiveZoneExtension()
	{ }

	public virtual void SetRelationFlag()
	{ }
	#endregion

	#region static 함수들
	/// <summary>
	/// Only forgets the tracked background, so the next ShowBackGround builds a new one instead of
	/// reusing it.
	/// </summary>
	public static void ResetBackGround()
	{
		m_BackGroundObject = null;
		m_SelectedMapLookEnum = MapLookEnum.GRASS;
	}

	public virtual MapLookEnum GetMapLook()
	{
		return MapLookEnum.GRASS;
	}

	/// <summary>
	/// Builds the background on first call; later calls rebuild only when the look differs, so
	/// asking twice for the same look does nothing.
	/// </summary>
	public void ShowBackGround( MapLookEnum lookEnum )
	{

		Debug.Log( "background load" + lookEnum.ToString() );

		GameObject asset = null;
		String bundleName = String.Empty;
		String assetName = String.Empty;
		if (m_BackGroundObject == null)
		{
			{
				bundleName = "ro_1_building";
				assetName = String.Empty;
				if( MapLookEnum.GRASS == lookEnum )
					assetName = "Background_GrassLook";
				else
					assetName = "Background_TerrainLook";
				asset = ABundleLoader.LoadAsset( bundleName, assetName, typeof( GameObject ) ) as GameObject;

				// The clone takes the prefab's local transform so it sits exactly where the asset
				// was authored.
				m_BackGroundObject = (GameObject)GameObject.Instantiate( asset );
				m_BackGroundObject.transform.localPosition = asset.transform.localPosition;
				m_BackGroundObject.transform.localRotation = asset.transform.localRotation;
				m_BackGroundObject.transform.localScale = asset.transform.localScale;
				m_SelectedMapLookEnum = lookEnum;
			}

			// On first creation the tiling-ground toggle and the forced collection below are
			// skipped; they run only when an existing background is swapped.
			return;
		}

		if( m_SelectedMapLookEnum == lookEnum )
			return;

		//if exist, destroy.
		GameObject.DestroyImmediate( m_BackGroundObject );
		{
			bundleName = "ro_1_building";
			assetName = String.Empty;
			if( MapLookEnum.GRASS == lookEnum )
				assetName = "Background_GrassLook";
			else
				assetName = "Background_TerrainLook";
			asset = ABundleLoader.LoadAsset( bundleName, assetName, typeof( GameObject ) ) as GameObject;

			m_BackGroundObject = (GameObject)GameObject.Instantiate( asset );
			m_BackGroundObject.transform.localPosition = asset.transform.localPosition;
			m_BackGroundObject.transform.localRotation = asset.transform.localRotation;
			m_BackGroundObject.transform.localScale = asset.transform.localScale;
			m_SelectedMapLookEnum = lookEnum;
		}

		if (IsoMapManager.m_ObjectLayer != null)
			IsoMapManager.m_ObjectLayer.ShowTilingGround( false );

		// Forces a collection after the swap to release the replaced background's memory at once.
		System.GC.Collect();
	}
	#endregion

	public virtual void OnLoadCompleted()
	{ }

	/// <summary>
	/// Spawns the battle-start effect from the "p" pool at screen centre, only in area kinds that
	/// IsSeigeWarState accepts.
	/// </summary>
	public void ShowStartWarEffect()
	{
		if (!IsSeigeWarState()
			)
			return;

		GameObject StartWarEffect = IsoMapManager.instance.db.GetEffectObject( ObjectTypeEnum.STARTWAR_EFFECT );
		if (StartWarEffect == null)
			return;
		// Projects the screen centre 100 units in front of the camera, pushes it 100 further in z,
		// then snaps y to the tiling height so the effect sits on the ground plane.
		Vector3 tPosition = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 100));
		tPosition.z += 100;
		tPosition.y = IsoMapManager.instance.m_IsoObjectManager.GetTilingY(IsoMapManager.m_ObjectLayer);
		GameObject effect = PoolManager.Pools["p"].Spawn(StartWarEffect, tPosition, StartWarEffect.transform.localRotation);
	}

	/// <summary>
	/// Drops ten civilians on random tiles and sends each home; a spawn that yields no clone is
	/// silently skipped.
	/// </summary>
	public void RandomMove()
	{
		IsoDefObjectSet defaultObjectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
		IsoObject droidObject = defaultObjectSet.GetPrefab(ObjectTypeEnum.CIVILIAN).GetComponent<IsoObject>();

		for (int i = 0; i < 10; i++)
		{
			// The upper bound is TILE_COUNT minus one; if Next excludes its upper bound, the last
			// row and column are never picked, so a 20-tile width gives 0 to 18.
			int RandX = DRandom.instance.Next(0, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.x - 1);
			int RandY = DRandom.instance.Next(0, (int)IsoMapManager.m_ObjectLayer.TILE_COUNT.y - 1);
			Vector2 RandomPosition = new Vector2(RandX, RandY);
			// The random tile is snapped to a nearby tiling position and converted back to an
			// index, so the spawn uses a valid tile rather than the raw random one.
			Vector3 worldPosition = AttackHelper.getNearTilingPosition(RandomPosition);
			
			Vector2 index = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(worldPosition);

			IsoObject cloneObject = null;
			bool ok = IsoMapManager.m_ObjectLayer.SpawnObject(droidObject.gameObject, index, out cloneObject, 0, m_Relation, 1, false);

			if (cloneObject != null)
			{
				cloneObject.m_AIO.SetCurrentStateFromInt((int)(UnitStateEnum.HOMING));
			}
		}
	}

	public bool IsMyZone()
	{
		if (ZoneType.MY_ZONE == m_ZoneType || ZoneType.DEBUG_ZONE == m_ZoneType)
			return true;

		return false;
	}

	/// <summary>
	/// Also true for the two occupation kinds besides the player's own and debug areas.
	/// </summary>
	public bool IsControllableZone()
	{
		if (ZoneType.MY_ZONE == m_ZoneType || ZoneType.DEBUG_ZONE == m_ZoneType 
			|| ZoneType.SHAKEUNITOCCUPYAREA == m_ZoneType
			|| ZoneType.SCOURGING_WAR == m_ZoneType	
		)
			return true;

		return false;
	}

	/// <summary>
	/// Despite the name, this covers every controllable kind plus both siege kinds, so the start
	/// effect also plays in the player's own area.
	/// </summary>
	public bool IsSeigeWarState()
	{
		if (ZoneType.MY_ZONE == m_ZoneType || ZoneType.DEBUG_ZONE == m_ZoneType
			|| ZoneType.SHAKEUNITOCCUPYAREA == m_ZoneType
			|| ZoneType.SCOURGING_WAR == m_ZoneType
			|| ZoneType.SEIGE_WAR == m_ZoneType
			|| ZoneType.SEIGE_WAR_AFTERMATH == m_ZoneType
		)
			return true;

		return false;
	}

	public bool IsPvpControllableZone()
	{
		if (ZoneType.SEIGE_WAR == m_ZoneType			
				|| ZoneType.SEIGE_WAR_AFTERMATH == m_ZoneType)
			return true;

		return false;
	}

	public virtual void OnOccupyStateChanged()
	{ }

	public virtual void ShowOperationResult(AIObject pio)
	{ }

	public virtual void OnVictoryPointGaugeUpdate()
	{ }

	public virtual AIObject GetAIObject(IsoObject isoObject)
	{
		return null;
	}

	public virtual void OnObjectRemoved(ulong uniqueId, ObjectTypeEnum objectType)
	{ }

	public virtual void OnObjectDestroyed(ulong uniqueId)
	{ }

	#region Event Function

	public void OnStartZone()
	{
		ResourceManager.instance.AddRtoRecvCounter();
	}
	#endregion

	#region  Some Methods and Functions

	public bool IsMyAI(AIMan man)
	{
		return m_Relation == man.m_Relation;
	}
	#endregion


	#region Skill Method
	/// <summary>
	/// Every own moving unit that targets the given object is first reset to target search, then
	/// moved to immediate search if static or to the attack-upgrade state otherwise.
	/// </summary>
	public void SkillAttackUpgrade(IsoObject isoobj)
	{
		Dictionary<ulong, IsoObject> zoneObject_buf = MyBF().zoneObject;
		foreach (KeyValuePair<ulong, IsoObject> kv in zoneObject_buf)
		{
			IsoObject tObject = kv.Value;

			if (ObjectGroupEnum.MOVEUNIT == tObject.m_AIO.m_AIRecord.m_ObjectGroupEnum)
			{
				if (tObject.m_AIO.TargetGuid == isoobj.m_UniqueId)
				{
					AIMan aiMan = tObject.m_AIO as AIMan;

					int stateInt = (int)UnitStateEnum.FINDINGTARGET;
					aiMan.SetCurrentStateFromInt(stateInt);

					if (tObject.m_AIO.m_AIRecord.m_MoveTypeEnum == MOVETYPE.STATICUNIT)
					{
						stateInt = (int)UnitStateEnum.FINDINGTARGETIMMEDIATELY;
					}
					else
					{
						stateInt = (int)UnitStateEnum.UPGRADEATTACK;
					}
					
					aiMan.SetCurrentStateFromInt(stateInt);
				}
			}
		}
	}

	/// <summary>
	/// Insertion sort into ascending m_Counter; keys are sorted first so ties keep ascending key
	/// order, since an equal counter is inserted before the existing entry.
	/// </summary>
	public List<AIObject> sortListByCounter(Dictionary<ulong, IsoObject> src)
	{
		List<AIObject> dest = new List<AIObject>();

		// Keys sorted up front make the result deterministic regardless of dictionary order.
		List<ulong> keyList = src.Keys.ToList();
		keyList.Sort();

		for (int i = 0; i < keyList.Count; i++)
		{
			IsoObject tObject = src[keyList[i]];
			if (0 == dest.Count)
			{
				dest.Add(tObject.m_AIO);
				continue;
			}

			bool ok = false;
			int j = 0;
			foreach (AIObject aiObject in dest)
			{
				// The <= puts a new item ahead of equals; with ascending keys, among equal
				// counters higher keys come first.
				if (tObject.m_AIO.m_Counter <= aiObject.m_Counter)
				{
					dest.Insert(j, tObject.m_AIO);
					ok = true;
					break;

				}
				j++;
			}

			if (!ok)
				dest.Add(tObject.m_AIO);
		}

		return dest;
	}

	/// <summary>
	/// Offers value to storage buildings with the lowest counter first; RecvRscAndSet lowers value
	/// by what it accepts, and the loop stops once value reaches zero.
	/// </summary>
	public virtual bool Plus_res(ObjectClassTypeEnum classType, ref int value)
	{
		if (ObjectClassTypeEnum.NONE == classType)
			return false;

		Dictionary<ulong, IsoObject> resourceDb = MyBF().GetClassTypeList(classType);
		if (resourceDb == null || resourceDb.Count == 0)
			return false;

		List<AIObject> reResourceList = sortListByCounter(resourceDb);

		foreach (AIObject aio in reResourceList)
		{
			RscSilo rsc = aio as RscSilo;
			if (rsc == null)
				continue;

			// Build proxies and buildings dead, dying or without a state take nothing.
			if (aio.m_IO != null && aio.m_IO.m_BuildProxy)
				continue;
			if( rsc._AIstate.csStateEnum == AIStateEnum.KILLED 
				|| rsc._AIstate.csStateEnum == AIStateEnum.PLAY_DEATHANIMATION )
			{
				continue;
			}
			if (rsc._AIstate.csStateEnum == AIStateEnum.NONE)
			{
				continue;
			}

			bool ok = rsc.RecvRscAndSet(ref value);
			if (value == 0)
				break;
		}

		// True means storage of that kind existed, not that all of value was placed; the caller
		// reads the leftover from value.
		return true;
	}

	/// <summary>
	/// Takes value out of storage, emptying the lowest counters first. Example: counters 30 and 50
	/// and value 40 leave 0 and 40 with value 0. Any shortfall stays in value.
	/// </summary>
	public virtual bool Substract_res(ObjectClassTypeEnum classType, ref int value)
	{
		if (ObjectClassTypeEnum.NONE == classType)
			return false;

		Dictionary<ulong, IsoObject> resourceDb = MyBF().GetClassTypeList(classType);
		if (resourceDb == null || resourceDb.Count == 0)
			return false;

		List<AIObject> resourceList = sortListByCounter(resourceDb);

		foreach (AIObject aio in resourceList)
		{
			RscSilo rsc = aio as RscSilo;
			if (rsc == null)
				continue;

			if (rsc.m_Counter <= value)
			{
				value = value - rsc.m_Counter;
				rsc.m_Counter = 0;
				rsc.OnDecreaseRsc();
			}
			else
			{
				rsc.m_Counter -= value;
				value = 0;
				rsc.OnDecreaseRsc();
				break;
			}
		}
		return true;
	}
	#endregion
}
