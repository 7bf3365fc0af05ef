/*
 * A guild house building. In battle zones it spawns its assigned hero and move units. Outside
 * battle it can request troops through guild chat for 30 minutes. From BIdle it switches to
 * BLayOffUnit when the current zone is a battle. That state spawns one unit per used slot of each
 * item parented to this building, waiting a second between slots, then ends in BLayOffUnitEnd.
 * TryRequestTroops enters BRequestTroops, which shows a timer overlay and returns to BIdle when
 * the wait completes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIGuildHouse : AIBuilding
{

	void Update()
	{
		TryLateInit();
	}

	IEnumerator BIdle_EnterState()
	{
		// The battle-zone check runs only after a one-second wait.
		m_IO.SetDimension(m_IO.GetDimension());	
		yield return new WaitForSeconds( 1.0f );
		
		
		if (MyGameManager.instance.m_ActivePlayer.m_CurrentZone.m_ZoneType == ZoneType.BATTLE)	//전투일때/
        {
            OnSpawnInWar();
        }
	}

	public void OnSpawnInWar() 
	{
		SetRemainedTime( 0 );
		FromSpawnStartFlag = false;

		ChangeState( AIBuilding.AIBuildingStates.BLayOffUnit );
	}

	/// <summary>
	/// Returns null outside battle zones, when the zone is not a BattleZone, or for any relation
	/// other than MYGUILD and ENEMYGUILD.
	/// </summary>
	GameClient GetOwnerClient(Relation r) 
	{
		if (MyGameManager.instance.m_ActivePlayer.m_CurrentZone.m_ZoneType == ZoneType.BATTLE)
		{
			BattleZone zone = MyGameManager.instance.m_ActivePlayer.m_CurrentZone as BattleZone;
            if(zone != null)
            {
                if(r == Relation.MYGUILD)
                {
					return zone.OfflineGameClient;
				}

                if(r == Relation.ENEMYGUILD)
                {
					return zone.TargetGameClient;
				}
            }
		}

		return null;
	}

    Vector2 GetUnitSpawnPoint()
    {
		// 건축물 명시되어 있는 넓이만큼 광역으로 소환.
        return IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideSettingDimension(m_IO);
    }

	IEnumerator BLayOffUnit_EnterState()
    {
		// Units are taken from the owning client's in-use items whose parent is this building's
		// unique id.
		GameClient client = GetOwnerClient(m_Relation);

		IsoObjectLayer layer = IsoMapManager.m_ObjectLayer;
		IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();

		List<GachaItem> unitList = new List<GachaItem>();

		for ( int i = 0; i < client.m_PlayerDataManager.m_UsingItems.Count; i++ )
		{
			UsingGachaItem site = client.m_PlayerDataManager.m_UsingItems[i];

			if (site.m_ParentAIO != m_IO.m_UniqueId)
				continue;

            if (site.m_ObjectGroup == ObjectGroupEnum.HERO || site.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT)
            {
				GameObject prefab = objectSet.GetPrefab(site.m_ObjectType);

				for (int j = 0; j < site.m_UsingSlot; j++)
				{
					if (m_Relation == Relation.ENEMYGUILD) 
					{
						int range = m_AIRecord.m_AttackRangeValidTile;
						// 길드전 때의 원거리 공격하는 방어병 때문에 편법으로 해줌
						range = 99;
						// The search uses range 99. If no enemy is found, the slot still passes
						// with a one-second wait and no unit spawns.
						AIObject targetAio = AttackHelper.GetNearestEnemyInRange(m_IO, IsoMapManager.m_ObjectLayer, range, true);
						if (targetAio)
						{
							SpawnGuildUnit(layer, prefab, site.m_ObjectType, site.m_Level, site.m_OrderId);
							yield return new WaitForSeconds( 1.0f );
						}
						else
						{
							yield return new WaitForSeconds( 1.0f );
						}
					}
					else 
					{
						SpawnGuildUnit(layer, prefab, site.m_ObjectType, site.m_Level, site.m_OrderId);
						yield return new WaitForSeconds( 1.0f );
					}
				}
            }
		}


		// Reached once every qualifying slot has been iterated.
		ChangeState( AIBuilding.AIBuildingStates.BLayOffUnitEnd ) ;

	}

	IEnumerator BLayOffUnitEnd_EnterState()
	{
		yield break;
	}


	void SpawnGuildUnit(IsoObjectLayer layer, GameObject prefab, ObjectTypeEnum objtype, int ilevel, ulong nUsingItemID) 
    {
		Vector2 v2 = GetUnitSpawnPoint();
		bool pending = false;
		IsoObject io = null;
		// The id is generated from the relation and the object type before spawning. SpawnObject
		// reports success and outputs the spawned object.
		ulong uniqueid = GenerateID.GetUniqueID(m_Relation, objtype);
		bool success = layer.SpawnObject(prefab, v2, out io, uniqueid, m_Relation, ilevel, pending);
				
		if (success) 
		{
			io.m_AIO.m_CreateFromDeploy = true;
			io.m_AIO.m_iGachaItemID = (int)nUsingItemID;            
			
			if(MyGameManager.instance.m_ActivePlayer.m_CurrentZone.m_ZoneType == ZoneType.BATTLE)
			{
                if (m_Relation == Relation.MYGUILD)
				{
					MyGameManager.instance.m_ActivePlayer.m_LocalBattleManager.OnDeployAttackGuildHouseUnit(io.m_AIO);
                }
                else if (m_Relation == Relation.ENEMYGUILD)
                {
                    OnDefenceUnitSpawn(io.m_AIO);
                }
			}	
			
			io.m_AIO.SetSearchEnemy();
		}
    }
    /// <summary>
    /// Moved units have their born location set to where they are. Defending units are also tied to
    /// this camp and told to search for enemies.
    /// </summary>
    private void OnDefenceUnitSpawn(AIObject aio)
    {
        AIMan man = null;
		man = aio as AIMan;

        if(man)
        {
            man.UpdateBornLocWithCurLoc();
        }
        if(aio.m_Relation == Relation.ENEMYGUILD)
        {
			if (man) {
				man.m_ParentCampId = m_IO.m_UniqueId;
				man.m_ParentCampType = (int)m_AIRecord.m_ObjectTypeEnum;
				man.SetSearchEnemy();
			}
        }
    }

	/// <summary>
	/// Sums the used slots of items equipped to this building. Example: slots 3 and 4 against a
	/// capacity of 7 count as full.
	/// </summary>
	public bool IsTroopsFull()
	{
		int limitCount = m_ObjectLevelRecord.m_ArmyCampCapacity;
		int currentPopulation = 0;
		List<UsingGachaItem> siteList = MyGameManager.instance.m_ActivePlayer.m_PlayerDataManager.GetEquipedObject(m_IO.m_UniqueId);
		
		if (siteList != null)
		{
			for (int i = 0; i < siteList.Count; i++) 
			{
				currentPopulation += siteList[i].m_UsingSlot;	
			}
		}

		if (currentPopulation >= limitCount) 
		{
			return true;
		}

		return false;
	}

	public bool TryRequestTroops() 
	{
		// Requests are refused unless the building is in its comprehensive idle state. When troops
		// are already full, a timed notice is shown instead.
		if (!IsComprehensiveIdleState())
			return false;	

		if (IsTroopsFull())
		{
			if (MyUIManager.instance != null)
				MyUIManager.instance.CreateMsgBox(Localization.instance.Get("TroopsFull_Already"), false, false, NoticeMsgType.TIMER);

			return false;
		}

		
		int remainTime = 1800;
		int limitCount = m_ObjectLevelRecord.m_ArmyCampCapacity;
		int currentPopulation = 0;
		// The population is recounted so the current and limit counts can be sent in the guild
		// chat request.
		List<UsingGachaItem> siteList = MyGameManager.instance.m_ActivePlayer.m_PlayerDataManager.GetEquipedObject(m_IO.m_UniqueId);
		
		if (siteList != null)
		{
			for (int i = 0; i < siteList.Count; i++) 
			{
				currentPopulation += siteList[i].m_UsingSlot;	
			}
		}

		string msg = Localization.instance.Get("GuildRequestTroops");
		GamePacketSend.instance.SendChat(MyUIManager.instance.m_ChatDataManager.GetNormalChannel(), ChatRoomTypeEnum.GUILD, ChatMessagetypeEnum.SINGLE, 0, ref msg, limitCount, currentPopulation);


		// The 1800-second remaining time is set before the state change.
		SetRemainedTime( remainTime );
		ChangeState( AIBuilding.AIBuildingStates.BRequestTroops );

		return true;
	}

	IEnumerator BRequestTroops_EnterState() 
	{
		int remainSec = GetRealRemainedTime();
		int totalSec = 1800;			// 30분

		MyUIManager.instance.m_OverlayManager.RegisterOverlayBar(OverlayKind.GUILD_REQUEST, m_IO, totalSec);
		// Progress is the elapsed fraction. Example: remainSec 600 of 1800 gives (1800-600)/1800 ≈
		// 0.667.
		MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.GUILD_REQUEST, m_IO, (float)(totalSec - remainSec) / totalSec, remainSec);


		if (MyUIManager.instance != null) 
		{
			if (MyUIManager.instance.m_SelectManager != null) 
			{
				MyUIManager.instance.m_SelectManager.UpdateGuildBMenu();
			}
		}
		yield return StartCoroutine(WaitForBuild(totalSec));

		// 시간 완료
		MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.GUILD_REQUEST, m_IO);

		ChangeState( AIBuilding.AIBuildingStates.BIdle ) ;

		yield break;
	}

	/// <summary>
	/// Removes the request overlay and refreshes the guild menu when this state is left.
	/// </summary>
	void BRequestTroops_ExitState() 
	{
		MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.GUILD_REQUEST, m_IO);

		if (MyUIManager.instance != null) 
		{
			if (MyUIManager.instance.m_SelectManager != null) 
			{
				MyUIManager.instance.m_SelectManager.UpdateGuildBMenu();
			}
		}
	}


	public override void OnMove(Vector2 beforetileindex, Vector2 tileindex, bool canset)
	{
		base.OnMove(beforetileindex, tileindex, canset);
		MyGuildManager.Instance.UpdateGuildMarkBuildingUI();
	}

	public override void OnPostMove(Vector2 tileindex, bool recaldepth)
	{
		base.OnPostMove(tileindex, recaldepth);
		MyGuildManager.Instance.UpdateGuildMarkBuildingUI();
	}

	public void OnLeaveGuild()
	{
		if(_AIstate == null ) return;
		if(_AIstate.currentState == null) return;

		// Only a building in BRequestTroops is moved back to BIdle. Other states are left alone.
		if((AIBuildingStates)_AIstate.currentState == AIBuildingStates.BRequestTroops)
		{
			currentState = AIBuildingStates.BIdle;
		}
	}
	
	

	public void ChangeToAttackGuildHouse()
	{
		// Destroys the current building visuals and creates the attack guild house variant at
		// level 1 on the same game object.
		ResourceManager.instance.Destroy(m_AIRecord.m_ObjectTypeEnum, Level, m_IO.gameObject, this);

		GameObject go = ResourceManager.instance.Create(ObjectTypeEnum.ATTACKGUILDHOUSE, 1, m_IO.gameObject, this );
	}


	public void ReturnToGuildHouse()
	{
		// Reverses ChangeToAttackGuildHouse, restoring the record's object type at the current
		// level.
		ResourceManager.instance.Destroy(ObjectTypeEnum.ATTACKGUILDHOUSE, 1, m_IO.gameObject, this);
		
		GameObject go = ResourceManager.instance.Create(m_AIRecord.m_ObjectTypeEnum, Level, m_IO.gameObject, this );
	}
	

}
