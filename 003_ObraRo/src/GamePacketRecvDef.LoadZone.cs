public partial class GamePacketRecvDef : ObraRo.IGamePacketRecvDef {
	
	/// <summary>
	/// A world the server sends (search, visit, own and PvE worlds): the base it carries is loaded
	/// into client with LoadZone.
	/// </summary>
	private void HandlePveWorld(GameClient client, GameProtocol.SNPlayer work, Relation relation) {
		// relation is passed through unchanged, and LoadZone folds it into every guid it builds.
		LoadZone(client, work.info, relation);
	}

	// The own world of the player reply (Handle_SNPlayer) is loaded the same way.
	private void Handle_SNPacketInitSiegeMode(GameClient client, GameProtocol.SNPlayer snPlayer, Relation relation) {
		LoadZone(client, snPlayer.info, relation);
	}

	// Fences, outer fences and canals come as location lists, spawned like the iso map info.
	private void SpawnLineObjects(System.Collections.Generic.List<GameProtocol.Loc_t> loclist, Relation relation, ObjectTypeEnum objtype) {
		// objtype is forwarded, so the three kinds of line objects share one spawn routine and
		// differ only by type.
		Handle_SSendIsoMapInfoToClient(loclist, relation, objtype);
	}

	/// <summary>
	/// LoadZone rebuilds the whole zone from one server reply. It copies the player's stats onto
	/// client and places fences, outer fences and canals. It spawns zone objects in two passes,
	/// type 31 first and the rest after, then handles env objects and sets each zone object's
	/// status. It rebuilds the item lists and production queues. Last, it marks the load as done
	/// and refreshes the zone. A spawn failure, an unknown camp target type or a unit-type status
	/// entry throws mid-load and leaves the zone only partly built.
	/// </summary>
	private void LoadZone(GameClient client, GameProtocol.ZoneInfoAck info, Relation relation) {
		
		// The network start time is stamped before the player check, so it is set even when the
		// load is rejected.
		PeldeRixTime.instance.m_NetStartTime = UnityEngine.Time.realtimeSinceStartup;
		
		// A zero PlayerDbKey is rejected before any client field is written, so a rejected reply
		// leaves the previous player's data in place.
		if (info.PlayerDbKey == 0) {
			
			ObraRo.FPacket.DebugError("not registered player ");
			
			throw new System.Exception();
			
		}
		
		// Push messages are cleared only when the loaded zone belongs to an enemy. The UI manager
		// and its push list may be absent, so both are checked.
		if (relation == Relation.enemy) {
			
			MyUIManager uiManager = MyUIManager.instance;
			
			if (uiManager != null && uiManager.m_CPushInfos != null) {
				
				uiManager.m_CPushInfos.ClearPushMsgs();
				
			}
			
		}
		
		client.m_PlayerDbKey = info.PlayerDbKey;
		
		client.m_PlayerName = info.PlayerName;
		
		FaceBookAdsManager.Instance.SetPlayerLevel(info.PlayerLevel);
		
		client.m_ZoneNo = (ushort)info.ZoneNo;
		
		client.ResetZoneData();
		
		client.m_iLevel = info.PlayerLevel;

		client.SetExp(info.Exp);
		
		client.m_Gold = info.Gold;
		
		client.m_Elixir = info.Elixir;
		
		client.m_GachaToken = info.GachaToken;
		
		client.m_Gem = info.Gem;
		
		client.m_Trophy = info.Trophy;
		
		client.m_GuildId = info.GuildId;
		
		// The shield flag is only ever raised here, never lowered. Example: ShieldTime 0 sets
		// m_ShieldTime to 0 but leaves m_HasShield at whatever it held before.
		if (0 < info.ShieldTime) {
			
			client.m_HasShield = true;
			
		}
		
		client.m_ShieldTime = info.ShieldTime;
		
		client.m_WinCount = info.WinCount;
		
		client.m_LoseCount = info.LoseCount;
		
		client.m_GuildName = info.GuildName;
		
		client.m_TutorialDone = info.IsTutorialDone;
		
		// Read once before spawning and handed to CanSpawnObject for every zone object.
		bool isMyZone = MyGameManager.instance.m_ActivePlayer.m_Zone.IsMyZone();
		
		if (MyUIManager.instance) {
			
			// Stamps the UI with the time these stats arrived and mirrors the gacha token count
			// into it.
			MyUIManager.instance.m_fBeforNetTime = UnityEngine.Time.realtimeSinceStartup;
			
			MyUIManager.instance.m_iNumGachaToken = client.m_GachaToken;
			
		}
		
		// Line objects are placed before any zone object is spawned.
		SpawnLineObjects(info.Fences, relation, ObjectTypeEnum.FENCE);
		
		SpawnLineObjects(info.OuterFences, relation, ObjectTypeEnum.OUTERFENCE);
		
		SpawnLineObjects(info.WaterCanals, relation, ObjectTypeEnum.WATERCANAL);
		
		// First pass: only objects of type 31 are spawned here, through SpawnWallGateForLoading.
		// They go in before every other zone object, which the second loop spawns.
		foreach (GameProtocol.ZoneInfoAck.ZoneObject gateInfo in info.Objects) {
			
			IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
			
			if (gateInfo.Type != 31) {
				
				continue;
				
			}
			
			UnityEngine.GameObject prefab = objectSet.GetPrefab((ObjectTypeEnum)gateInfo.Type);
			
			IsoObject template = prefab.GetComponent<IsoObject>();
			
			IsoObject spawned = null;
			
			// An object whose prefab carries no IsoObject, or whose template fails CanSpawnObject,
			// is skipped silently rather than failing the load.
			if (template != null) {
				
				if (!CanSpawnObject(template, isMyZone)) {
					
					continue;
					
				}
				
				UnityEngine.Vector2 pos = new UnityEngine.Vector2(gateInfo.X, gateInfo.Y);
				
				ulong guid = GenerateID.MakeGuid((ulong)gateInfo.Id, relation, gateInfo.Type);
				
				// A spawn refused by the layer aborts the whole load with an exception. The
				// objects already spawned stay on the map.
				if (!IsoMapManager.m_ObjectLayer.SpawnWallGateForLoading(template.gameObject, pos, out spawned, guid, relation, gateInfo.Level, false)) {
					
					throw new System.Exception();
					
				}
				
				AIObject aiObject = spawned.m_AIO;
				
				aiObject.SetRemainedTime(gateInfo.RemainTime);
				
				// A zero TargetId leaves the guid at 0. Otherwise the target guid is always built
				// with type 14, whatever the target actually is.
				ulong targetGuid = 0;
				
				if (gateInfo.TargetId != 0) {
					
					targetGuid = GenerateID.MakeGuid((ulong)gateInfo.TargetId, relation, 14);
					
				}
				
				aiObject.TargetGuid = targetGuid;
				
				// The target location is reset to (0,0) so that only the guid identifies the
				// target after loading.
				aiObject.TargetLoc = default(UnityEngine.Vector2);
				
				aiObject.m_Counter = gateInfo.Counter;
				
				aiObject.m_CreatedFromServer = true;
				
			}
			
		}
		
		// Second pass over the same list: every type except 31 goes through the regular
		// SpawnObject, with the same per-object setup as the first pass.
		foreach (GameProtocol.ZoneInfoAck.ZoneObject objectInfo in info.Objects) {
			
			IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
			
			if (objectInfo.Type == 31) {
				
				continue;
				
			}
			
			UnityEngine.GameObject prefab = objectSet.GetPrefab((ObjectTypeEnum)objectInfo.Type);
			
			IsoObject template = prefab.GetComponent<IsoObject>();
			
			IsoObject spawned = null;
			
			if (template != null) {
				
				if (!CanSpawnObject(template, isMyZone)) {
					
					continue;
					
				}
				
				UnityEngine.Vector2 pos = new UnityEngine.Vector2(objectInfo.X, objectInfo.Y);
				
				ulong guid = GenerateID.MakeGuid((ulong)objectInfo.Id, relation, objectInfo.Type);
				
				if (!IsoMapManager.m_ObjectLayer.SpawnObject(template.gameObject, pos, out spawned, guid, relation, objectInfo.Level, false)) {
					
					throw new System.Exception();
					
				}
				
				AIObject aiObject = spawned.m_AIO;
				
				aiObject.SetRemainedTime(objectInfo.RemainTime);
				
				ulong targetGuid = 0;
				
				if (objectInfo.TargetId != 0) {
					
					targetGuid = GenerateID.MakeGuid((ulong)objectInfo.TargetId, relation, 14);
					
				}
				
				aiObject.TargetGuid = targetGuid;
				
				aiObject.TargetLoc = default(UnityEngine.Vector2);
				
				aiObject.m_Counter = objectInfo.Counter;
				
				aiObject.m_CreatedFromServer = true;
				
			}
			
		}
		
		// This is a type test on the zone object, not the IsMyZone() call used above. It decides
		// whether unplaced env objects are handled at all.
		bool isMyZoneType = MyGameManager.instance.m_ActivePlayer.m_Zone is MyZone;
		
		// The env loop below calls m_ObjCursor.CheckEnableEnvDeploy, so a cursor is created here
		// when none exists yet.
		if (null == IsoMapManager.instance.m_ObjCursor) {
			
			IsoObjectCursor.CreateObjectCursor(IsoMapManager.m_ObjectLayer, null, CursorMode.mine, null, 1);
			
			IsoMapManager.m_ObjectLayer.ResetObjectCursor();
			
		}
		
		System.Collections.Generic.List<GameProtocol.EnvObject> newlyPlaced = new System.Collections.Generic.List<GameProtocol.EnvObject>();
		
		foreach (GameProtocol.EnvObject envInfo in info.EnvObjects) {
			
			IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
			
			UnityEngine.GameObject prefab = objectSet.GetPrefab((ObjectTypeEnum)envInfo.Type);
			
			IsoObject template = prefab.GetComponent<IsoObject>();
			
			IsoObject spawned = null;
			
			// A placed env object keeps its server position only if the cursor accepts it; a
			// rejected one is dropped. Unlike zone objects, these always spawn at level 1, and
			// TargetGuid is written only when TargetId is nonzero.
			if (envInfo.IsPlaced) {
				
				UnityEngine.Vector2 pos = new UnityEngine.Vector2(envInfo.X, envInfo.Y);
				
				if (!IsoMapManager.instance.m_ObjCursor.CheckEnableEnvDeploy(pos, template.Def)) {
					
					continue;
					
				}
				
				ulong guid = GenerateID.MakeGuid((ulong)envInfo.Id, relation, envInfo.Type);
				
				if (!IsoMapManager.m_ObjectLayer.SpawnObject(template.gameObject, pos, out spawned, guid, relation, 1, false)) {
					
					throw new System.Exception();
					
				}
				
				AIObject aiObject = spawned.m_AIO;
				
				aiObject.SetRemainedTime(envInfo.RemainTime);
				
				if (envInfo.TargetId != 0) {
					
					aiObject.TargetGuid = GenerateID.MakeGuid((ulong)envInfo.TargetId, relation, 14);
					
				}
				
				MyGameManager.instance.m_ActivePlayer.m_Zone.SetObjectStatus(aiObject, (uint)envInfo.Status);
				
			}
			
			else {
				
				// Unplaced env objects are spawned only in a MyZone. In any other zone they are
				// skipped.
				if (!isMyZoneType) {
					
					continue;
					
				}
				
				ulong guid = GenerateID.MakeGuid((ulong)envInfo.Id, relation, envInfo.Type);
				
				// The object is spawned at (2,2) first, then moved to a free tile once it exists.
				if (!IsoMapManager.m_ObjectLayer.SpawnObject(template.gameObject, new UnityEngine.Vector2(2f, 2f), out spawned, guid, relation, 1, false)) {
					
					throw new System.Exception();
					
				}
				
				envInfo.IsPlaced = true;
				
				UnityEngine.Vector2 freeTile;
				
				FindFreeTile(spawned, out freeTile);
				
				if (null != spawned) {
					
					spawned.MoveStatic(freeTile, false, true, true);
					
					spawned.TryCreateTileGround();
					
					// The chosen tile is written back into envInfo so the server gets the new
					// position. Example: a free tile of (12, 7) sets X=12 and Y=7. The int cast
					// drops any fraction.
					envInfo.X = (int)freeTile.x;
					
					envInfo.Y = (int)freeTile.y;
					
				}
				
				newlyPlaced.Add(envInfo);
				
			}
			
		}
		
		if (isMyZoneType) {
			
			// All newly placed env objects go to the server in one message, and only if at least
			// one was placed.
			if (0 < newlyPlaced.Count) {
				
				GamePacketSend.instance.SendEnvObjectPlacement(newlyPlaced);
				
			}
			
		}
		
		GenerateID.Reset();
		
		// Each object's guid is rebuilt from the same id, relation and type used at spawn to look
		// it up. An object that was not spawned gives null and is skipped.
		foreach (GameProtocol.ZoneInfoAck.ZoneObject objectInfo in info.Objects) {
			
			ulong guid = GenerateID.MakeGuid((ulong)objectInfo.Id, relation, objectInfo.Type);
			
			AIObject aiObject = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(guid);
			
			if (aiObject == null) {
				
				continue;
				
			}
			
			// A zone object of a unit type that did spawn aborts the load here before its status
			// is set.
			if (AIHelper.IsUnitType((ObjectTypeEnum)objectInfo.Type)) {
				
				throw new System.Exception();
				
			}
			
			MyGameManager.instance.m_ActivePlayer.m_Zone.SetObjectStatus(aiObject, objectInfo.Status);
			
		}
		
		// The item lists are emptied first, so every load rebuilds them entirely from this reply.
		client.m_ItemManager.ClearAllItems();
		
		for (int i = 0; i < info.GachaItems.Count; i++) {
			
			GameProtocol.GachaItemInfo gachaInfo = info.GachaItems[i];
			
			GachaItem gachaItem = client.m_ItemManager.RegisterGachaItem((ulong)gachaInfo.ItemId, (ObjectGroupEnum)gachaInfo.Group, (ObjectTypeEnum)gachaInfo.Type, gachaInfo.Level, gachaInfo.Count, 0, -1);
			
			gachaItem.m_RemainTime = gachaInfo.RemainTime;
			
		}
		
		for (int i = 0; i < info.CampItems.Count; i++) {
			
			GameProtocol.UsingItemInfo campInfo = info.CampItems[i];
			
			// The guid is built before the type record is checked, so the using item is created
			// even for targets that are skipped below.
			ulong targetGuid = GenerateID.MakeGuid((ulong)campInfo.TargetId, relation, campInfo.TargetType);
			
			ItemState state = (ItemState)campInfo.State;
			
			UsingGachaItem usingItem = client.m_ItemManager.MakeUsingItem((ulong)campInfo.ItemId, (ObjectGroupEnum)campInfo.Group, (ObjectTypeEnum)campInfo.Type, campInfo.Level, campInfo.Count, targetGuid, campInfo.Slot, campInfo.TargetType, state, true, false);
			
			usingItem.m_RemainTime = campInfo.RemainTime;
			
			AIRecordXml record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData((ObjectTypeEnum)campInfo.TargetType);
			
			if (record == null) {
				
				// A TargetType with no AI record aborts the load. One whose class is neither CAMP
				// nor HEADQUARTER only gets its using item and is then skipped.
				throw new System.Exception();
				
			}
			
			if (record.m_ObjectClassType != ObjectClassTypeEnum.CAMP && record.m_ObjectClassType != ObjectClassTypeEnum.HEADQUARTER) {
				
				continue;
				
			}
			
			AIArmyCamp camp = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(targetGuid) as AIArmyCamp;
			
			if (camp == null) {
				
				continue;
				
			}
			
			if (state != ItemState.norm) {
				
				camp.m_WorkingItem = usingItem;
				
				// An upgrading item is also handed to every academy the client owns, not only to
				// one of them.
				if (state == ItemState.upgrading) {
					
					System.Collections.Generic.Dictionary<ulong, IsoObject> academies = client.GetObjectsOfType(ObjectTypeEnum.ACADEMY);
					
					if (academies != null) {
						
						foreach (System.Collections.Generic.KeyValuePair<ulong, IsoObject> pair in academies) {
							
							AIAcademy academy = pair.Value.m_AIO as AIAcademy;
							
							if (academy != null) {
								
								academy.SetUpgradingUnit(usingItem);
								
							}
							
						}
						
					}
					
				}
				
			}
			
			if (record.m_ObjectClassType == ObjectClassTypeEnum.CAMP) {
				
				// Outside the player's own zone, a camp shows its units as local objects. Example:
				// Count 3 produces three units, each tagged with the item's ItemId.
				if (!MyGameManager.instance.m_ActivePlayer.m_Zone.IsMyZone()) {
					
					for (int k = 0; k < campInfo.Count; k++) {
						
						IsoObject unit = camp.ProduceLocalUnitObj((ObjectTypeEnum)campInfo.Type, campInfo.Level, relation, true);
						
						if (unit != null && unit.m_AIO != null) {
							
							unit.m_AIO.m_iGachaItemID = campInfo.ItemId;
							
						}
						
					}
					
				}
				
			}
			
		}
		
		for (int i = 0; i < info.BuildingItems.Count; i++) {
			
			GameProtocol.UsingItemInfo buildingInfo = info.BuildingItems[i];
			
			bool hasTarget = true;
			
			ulong targetGuid = 0;
			
			AIObject target = null;
			
			// Group 18 items keep the raw TargetId as their guid and skip the object lookup, so
			// they never become a building's working item.
			if (buildingInfo.Group == 18) {
				
				targetGuid = (ulong)buildingInfo.TargetId;
				
				hasTarget = false;
				
			}
			
			else {
				
				targetGuid = GenerateID.MakeGuid((ulong)buildingInfo.TargetId, relation, buildingInfo.TargetType);
				
				target = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(targetGuid);
				
			}
			
			ItemState state = (ItemState)buildingInfo.State;
			
			UsingGachaItem usingItem = client.m_ItemManager.MakeUsingItem((ulong)buildingInfo.ItemId, (ObjectGroupEnum)buildingInfo.Group, (ObjectTypeEnum)buildingInfo.Type, buildingInfo.Level, buildingInfo.Count, targetGuid, buildingInfo.Slot, buildingInfo.TargetType, state, hasTarget, false);
			
			if (state != ItemState.norm) {
				
				if (target != null) {
					
					AIBuilding building = target as AIBuilding;
					
					if (building) {
						
						building.m_WorkingItem = usingItem;
						
					}
					
				}
				
			}
			
			usingItem.m_RemainTime = buildingInfo.RemainTime;
			
		}
		
		for (int i = 0; i < info.StoredItems.Count; i++) {
			
			GameProtocol.UsingItemInfo storedInfo = info.StoredItems[i];
			
			ItemState state = (ItemState)storedInfo.State;
			
			// Stored items keep the raw TargetId and are created with no target. Only these carry
			// the IsEquipped flag from the server.
			UsingGachaItem usingItem = client.m_ItemManager.MakeUsingItem((ulong)storedInfo.ItemId, (ObjectGroupEnum)storedInfo.Group, (ObjectTypeEnum)storedInfo.Type, storedInfo.Level, storedInfo.Count, (ulong)storedInfo.TargetId, storedInfo.Slot, storedInfo.TargetType, state, false, storedInfo.IsEquipped);
			
			usingItem.m_RemainTime = storedInfo.RemainTime;
			
		}
		
		// Sorting runs once, after the gacha, camp, building and stored lists are all registered.
		client.m_ItemManager.SortItems();
		
		for (int i = 0; i < info.ProduceQueue.Count; i++) {
			
			GameProtocol.ZoneInfoAck.ProduceQueueItem queueInfo = info.ProduceQueue[i];
			
			// Queue entries always look up their camp under type 1004. An entry whose camp is
			// missing is dropped.
			ulong campGuid = GenerateID.MakeGuid((ulong)queueInfo.CampId, relation, 1004);
			
			AIArmyCamp camp = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(campGuid) as AIArmyCamp;
			
			if (camp == null) {
				
				continue;
				
			}
			
			camp.AddProduceUnitQ((ulong)queueInfo.UnitId, queueInfo.Count, false);
			
			// Production is started after each entry is added, not once per camp.
			camp.TryStartProducingSoldier(false);
			
		}
		
		client.m_ObjectCache.Clear();
		
		// The loaded flag is raised only after every object, item and queue is in place, and
		// before the zone refresh and completion calls.
		IsoObjectManager.s_IsLoaded = true;
		
		MyGameManager.instance.m_ActivePlayer.m_Zone.RefreshZone();
		
		MyGuildManager.Instance.OnSetGuildMarkBuilding();
		
		// Decorations are updated in every zone type except MoonLand.
		if (MyGameManager.instance.m_ActivePlayer.m_Zone.m_ZoneType != ZoneType.MoonLand) {
			
			MyGameManager.instance.m_ActivePlayer.m_Zone.UpdateDecorations();
			
		}
		
		MyGameManager.instance.m_ActivePlayer.m_Zone.OnLoadCompleted();
		
		// Forces a full garbage collection once the load has finished.
		System.GC.Collect();
		
	}
	
	// An env object the server has not placed yet goes to a random tile of the setting area that
	// holds no static object (the area's far corner when three tries all hit one).
	private void FindFreeTile(IsoObject io, out UnityEngine.Vector2 tile) {
		// The tile comes straight from the layer, with no further check here.
		tile = IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimension(io);
	}
	
	// A server object is placed only from a template that carries its object definition, which
	// SpawnObject reads (tile size, type); the zone kind does not change that.
	private bool CanSpawnObject(IsoObject template, bool isMyZone) {
		// Example: a template whose Def is null returns false, and LoadZone skips that object with
		// no error.
		return template.Def != null;
	}
}
