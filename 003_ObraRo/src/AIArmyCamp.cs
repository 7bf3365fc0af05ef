/*
 * Runs an army camp that queues unit production against equipped items and spawns the finished
 * units onto the map. Each entry in m_ProducingUnits names an equipped item by unique id, with a
 * count and a level. TryStartProducingSoldier makes the head entry the working item, sets its
 * timer and enters BProduceSoldier. That state's coroutine waits on WaitForProducingUnit, spawns a
 * unit with ProduceLocalUnitObj, takes one off the head entry, raises the item's stack and then
 * calls SetIdle, while BIdle_EnterState tries to start the next entry. Room is counted from each
 * type's m_CampNeedRoomCount against the level record's m_ArmyCampCapacity, and each spawned man
 * is linked back by m_ParentCampId, the link that removal, counting and reconciliation search for.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AIArmyCamp : AIBuilding {
	/// <summary>
	/// Production queue; index 0 is the entry being worked on. AddProduceUnitQ merges by item id,
	/// so each equipped item has at most one entry.
	/// </summary>
	public List<ProducingUnitInfo> m_ProducingUnits = new List<ProducingUnitInfo> ();
	/// <summary>
	/// Level of the head entry, copied when production starts. The produce-time lookups use it,
	/// while the spawned unit takes m_WorkingItem.m_Level.
	/// </summary>
	int m_overrideProducingUnitLevel = 1;

	private void Update() {		
		TryLateInit ();
	}
	public override void OnSpawned() {
		base.OnSpawned ();
		InitProducingUnits ();
	}
	public override void OnSelected()
	{
		base.OnSelected ();
		
		// Socialising is only started from idle, so selecting a camp that is producing does not
		// disturb its soldiers.
		if( currentState.Equals( (object) AIBuildingStates.BIdle ) )
		{
			TryDefenseSoldierSocial (); 
		}
		
	}
	
	public override void OnPostMove(Vector2 tileindex, bool recaldepth)
	{
		
		OrderSoldierToFollow();
		
		base.OnPostMove( tileindex , recaldepth);
		
		
	}
	
	void OrderSoldierToFollow()
	{
		MyGameManager.instance.m_ActivePlayer.GetGameClient().EnemyObject_OrderAllItem_ToFollow(this.m_IO);
		
	}
	
	#region Unit Space
	/// <summary>
	/// Reserves room in m_Counter. With bForce false it refuses when the total would pass capacity:
	/// a counter of 18, a need of 3 and a capacity of 20 give 21 &gt; 20, so it returns false. With
	/// bForce true it always adds, so m_Counter can exceed capacity.
	/// </summary>
	bool AddUnitSpace( ObjectTypeEnum objtype , bool bForce )
	{
		AIRecordXml aidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( objtype );
		if( bForce == false )
		{
			if( m_Counter  + aidata.m_CampNeedRoomCount > m_ObjectLevelRecord.m_ArmyCampCapacity )
			{
				return false;
			}
		}
		m_Counter += aidata.m_CampNeedRoomCount;
		return true;
	}




	/// <summary>
	/// Units that do not move get any point inside the camp's area, and the rest get a free,
	/// unblocked point. SpawnLocalUnit treats an x or y of -1 as no point found.
	/// </summary>
	public override Vector2 GetSpawnPoint( ObjectTypeEnum type )
	{
		AIRecordXml aidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( type );
		if( aidata.m_MoveTypeEnum == MOVETYPE.STATIC_MV )
		{
			return IsoMapManager.m_ObjectLayer.GetRandomAnyPointInsideSettingDimension( m_IO  );
		}
		
		
		return IsoMapManager.m_ObjectLayer.GetSimRandomFreeGoodViewPointInsideSettingDimensionWithoutBlocking( m_IO  );
	}


	/// <summary>
	/// Removes up to inum units of this type whose m_ParentCampId is this camp, freeing the type's
	/// room from m_Counter for each one. The count is checked only after a removal, so an inum of
	/// zero or less still removes the first matching unit.
	/// </summary>
	public void RemoveUnit(ObjectTypeEnum objtype, int ilevel, int inum) {
		int remainRemoveCount = inum;
		GameClient gc = MyGameManager.instance.m_ActivePlayer.GetGameClient ();

		Dictionary<ulong, IsoObject> LocalObjects = gc.GetLocalObjects (objtype);
		// Nothing of this type exists locally, so nothing is removed.
		if (LocalObjects == null) {
			return;
		}
		int aidatacount = 0;
		AIRecordXml aidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData (objtype);
		aidatacount = aidata.m_CampNeedRoomCount;
		foreach (KeyValuePair<ulong, IsoObject> pair in LocalObjects) {
		
			IsoObject curobj = pair.Value;
			
			AIObject ai = curobj.m_AIO;
			if (ai.m_ParentCampId == this.m_IO.m_UniqueId) {
				//found

				m_Counter -= aidatacount;
				
				//just remove it
				ai.SetDisappear (false);
				
				//check done
				remainRemoveCount--;
				if (remainRemoveCount <= 0) {
					return;
				}
			}

		}
		
	}
	/// <summary>
	/// Counts the units of this type linked to this camp. It returns 0 when there is no client for
	/// this camp's relation or no objects of the type.
	/// </summary>
	int GetNumProducedUnit( ObjectTypeEnum objtype )
	{
		GameClient gc = MyGameManager.instance.m_ActivePlayer.GetGameClient(this.m_Relation);
		if( gc == null)
		{
			return 0;
		}
		Dictionary<ulong, IsoObject> LocalObjects = gc.GetLocalObjects (objtype);
		if (LocalObjects == null) {
			return 0;
		}
		int out_num = 0;
		foreach (KeyValuePair<ulong, IsoObject> pair in LocalObjects) {
			
			IsoObject curobj = pair.Value;
			
			AIObject ai = curobj.m_AIO;
			if (ai.m_ParentCampId == this.m_IO.m_UniqueId) {
				out_num ++;
			}
			
		}

		return out_num;
	}
	/// <summary>
	/// Brings the linked units of each equipped item into line with its m_Stack: a stack of 5 with
	/// 3 spawned spawns 2 more, and a stack of 2 with 3 spawned removes 1. Spawns here go straight
	/// through SpawnLocalUnit, so m_Counter is not raised, while RemoveUnit does lower it.
	/// </summary>
	public void AdjustUnitCount()
	{
		GameClient gc = MyGameManager.instance.m_ActivePlayer.GetGameClient(this.m_Relation);
		
		if( gc == null)
		{
			return;
		}


		ItemManager im = gc.m_ItemManager;
		List<UsingGachaItem> usingItem = im.GetEquipedObject ( m_IO.m_UniqueId );
		if( usingItem == null)
		{
			return;
		}
		
		
		for (int i = 0; i < usingItem.Count; i ++) {
			int usednum = GetNumProducedUnit( usingItem[i].m_ObjectType );
			if( usednum > usingItem[i].m_Stack )
			{
				RemoveUnit(  usingItem[i].m_ObjectType, 
				           usingItem[i].m_Level, 
				           (usednum - usingItem[i].m_Stack) );
			}else if( usednum < usingItem[i].m_Stack )
			{
				int rcount = usingItem[i].m_Stack - usednum;
				for( int j = 0 ; j < rcount ; j++ )
				{
					IsoObject o = SpawnLocalUnit( usingItem[i].m_ObjectType, usingItem[i].m_Level, this.m_Relation );
				}
				
			}
		}
		
	}
	
	#endregion

	/// <summary>
	/// True only when the produce list for this camp's type at its current level contains objtype.
	/// A missing list or no matching entry gives false.
	/// </summary>
	public bool CheckCanProduece (ObjectTypeEnum objtype)
	{
		List<ProduceUnitXml> list = MyGameManager.instance.m_XmlDb.m_ProduceUnitXmlDb.GetData (this.m_AIRecord.m_ObjectTypeEnum, Level);
		if( list == null)
		{
			return false;
		}
		
		ProduceUnitXml found = null;
		for (int i = 0; i < list.Count; i ++) {
			if( list[i].m_UnitName == objtype)
			{
				found = list[i];
				break;
			}
		}
		if( found == null)
		{
			return false;
		}
		return true;
	}


	/// <summary>
	/// Spawns only after AddUnitSpace accepts the room, and returns null when the room is refused.
	/// </summary>
	public IsoObject ProduceLocalUnitObj( ObjectTypeEnum objtype , int ilevel , Relation r , bool bForce )
	{
		if( AddUnitSpace( objtype , bForce ) )
		{
			IsoObject o = SpawnLocalUnit( objtype  , ilevel , r);
			//create success
			return o;
		}

		
		return null;
	}
	
	
	/// <summary>
	/// Builds a unit from the object set's prefab at GetSpawnPoint and places it with a generated
	/// id. When IS_LOCAL_REAL is set, it also levels the unit, idles it and links it to this camp.
	/// It returns null when the type has no prefab.
	/// </summary>
	public IsoObject SpawnLocalUnit( ObjectTypeEnum objtype , int ilevel , Relation r)
	{
		IsoDefObjectSet os = IsoMapManager.m_ObjectLayer.GetObjectSet();
		GameObject prefeb = os.GetPrefab (objtype);
		if (prefeb == null) {
			return null;		
		}
		
		IsoObject iso_obj = prefeb.GetComponent<IsoObject> ();
		
		Vector2 initpos = GetSpawnPoint( objtype );
		
		// A -1 coordinate means no spawn point was found, and the spawn is aborted with an
		// exception.
		if( initpos.x == -1 || initpos.y == -1)
		{
			throw new System.Exception();
		}
		
		IsoObject new_object = null;
		int curLevel = ilevel;
		ulong uniqueID = 0;
		// Real ids are used once login succeeded; otherwise the simulated generator supplies them.
		if (MyGameManager.instance.m_ActivePlayer.GetGameClient ().m_AccountLoginSuccessResult == LoginResult.SUCCESS) {
			uniqueID = GenerateID.GenerateUniqueIDDependOnObjectType (r, objtype);
		} else {
			uniqueID = GenerateID.SimGenerateUniqueIDDependOnObjectType (r, objtype);
		}
		bool bIgnoreCheck = false;
		bool bPlacedSuccess = IsoMapManager.m_ObjectLayer.SpawnObject( iso_obj.gameObject , initpos , out new_object , uniqueID , r , curLevel , bIgnoreCheck );
		// Only in this mode is the unit levelled, idled and linked. Without the link, the
		// parent-based searches in this class do not find it.
		if( MyDefinition.IS_LOCAL_REAL )
		{
			AIMan ai = null;
			if( new_object != null)
			{
				ai = new_object.m_AIO as AIMan;
				if( ai )
				{
					ai.UpdateBornLocWithCurLoc();
				}
				new_object.m_AIO.LevelUp( curLevel );
				
				// Replay simulation puts units into replay idle instead of the normal idle state.
				if( MyGameManager.instance.m_ActivePlayer.GetGameClient().IsThisReplaySimulation() == true )
				{
					new_object.m_AIO.SetReplayIdle();	
				}else{
					new_object.m_AIO.SetIdle();		
				}
				
				
			}
			// Only AIMan units get the parent link, so other object kinds are never counted or
			// removed by camp id.
			if( ai )
			{
				ai.m_ParentCampId = this.m_IO.m_UniqueId;
				ai.m_ParentCampType = (int)(this.m_AIRecord.m_ObjectTypeEnum);
			}
		}
		return new_object;
		
	}
	public int GetMaxProducibleUnit()
	{
		return m_ObjectLevelRecord.m_ArmyCampCapacity;
	}

	/// <summary>
	/// The queue limit is the same number as the camp capacity.
	/// </summary>
	public int GetMaxQSize()
	{
		return m_ObjectLevelRecord.m_ArmyCampCapacity;
	}
	
	/// <summary>
	/// Adds the room of equipped units, the room held by the queue and the new need. With capacity
	/// 20, 12 equipped and 6 queued, a need of 2 gives 20 &lt;= 20, which is true, while a need of
	/// 3 is false.
	/// </summary>
	public bool IsHaveEnoughQSpace( int iNeedSpace )
	{
		int maxQspace = GetMaxQSize();
		int curSpace = GetCurProducedUnitRoomSpace() + GetUsedQSize();
		if( ( curSpace + iNeedSpace) <= maxQspace )
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Only a positive stack on a CAMP-class building removes the units and refunds them; the base
	/// handler runs in every case.
	/// </summary>
	public override void OnReleaseUnitItem( UsingGachaItem item)
	{
		if( item.m_Stack > 0)
		if( m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CAMP )
		{
			RemoveUnit( item.m_ObjectType , item.m_Level , item.m_Stack );
			MyUIManager.instance.RefundUnit( item.m_ObjectType , item.m_Level , item.m_Stack );
		}
		base.OnReleaseUnitItem( item );
	}
	/// <summary>
	/// Leaving edit mode respawns every HERO or MOVEUNIT stack of this camp's items with bForce
	/// set, so capacity cannot block the respawn. Entering edit mode removes them again. Other
	/// building classes skip straight to the base.
	/// </summary>
	public override void OnZoneEditMode(bool bEditMode)
	{
		if( m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.CAMP )
		{
			if( bEditMode == false )
			{
				// spawn unit
				for( int i = 0; i < MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.m_UsingItems.Count ;i ++ )
				{
					UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.m_UsingItems[i];
					if( item.m_ParentAIO == m_IO.m_UniqueId )
					{
						if( item.m_ObjectGroup == ObjectGroupEnum.HERO ||
						   item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT )
						{
							for( int j = 0; j < item.m_Stack ; j ++ )
							{
								IsoObject o = ProduceLocalUnitObj( item.m_ObjectType , item.m_Level , Relation.HOSTILE , true );
							}
						}
						
					}
				}
				
			}else{
				// remove unit
				for( int i = 0; i < MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.m_UsingItems.Count ;i ++ )
				{
					UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.m_UsingItems[i];
					if( item.m_ParentAIO == m_IO.m_UniqueId )
					{
						if( item.m_ObjectGroup == ObjectGroupEnum.HERO ||
						   item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT )
						{
							RemoveUnit( item.m_ObjectType , item.m_Level , item.m_Stack );
						}
					}
				}
			}
		}
		base.OnZoneEditMode( bEditMode );
	}
	public override void OnMoveToArrangeSlot()
	{
		base.OnMoveToArrangeSlot ();
	}
	
	public override void OnDrawFromArrangeSlot()
	{
		base.OnDrawFromArrangeSlot ();
	}
	
	#region MakeUnit
	
	/// <summary>
	/// The number of slots equals the castle level, or 0 while no UI manager exists.
	/// </summary>
	public int GetNumAvailableSlot()
	{
		if( MyUIManager.instance != null )
		{
			int curCastlevel = MyUIManager.instance.GetCastleLevel( MyGameManager.instance.m_ActivePlayer );
			return curCastlevel;
		}
		return 0;
	}

	/// <summary>
	/// Called on spawn, so a reused camp starts with an empty queue.
	/// </summary>
	public void InitProducingUnits()
	{
		m_ProducingUnits.Clear ();
	}
	
	/// <summary>
	/// Sums room need times stack over the equipped items. Items of 1 room times 10 and 5 rooms
	/// times 2 give 20. Types with no AI record add nothing.
	/// </summary>
	public int GetCurProducedUnitRoomSpace()
	{
		//current using room
		List<UsingGachaItem> usingItems = MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.GetEquipedObject( m_IO.m_UniqueId );
		int nc = 0;
		for( int i = 0 ; i < usingItems.Count ; i ++ )
		{
			AIRecordXml aidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( usingItems[ i ].m_ObjectType );
			if( aidata != null)
			{
				nc += aidata.m_CampNeedRoomCount * usingItems[ i].m_Stack;
			}
		}
		return nc;
	}
	
	/// <summary>
	/// Sums room need times the queued count over the queue entries, skipping entries whose item or
	/// record is gone.
	/// </summary>
	public int GetUsedQSize()
	{
		int nc = 0;
		for( int i = 0 ; i < m_ProducingUnits.Count ; i ++ )
		{
			UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.FindUsingGachaItem( m_ProducingUnits[i].lastIOUniqueID );
			
			if( item != null)
			{
				AIRecordXml aidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( item.m_ObjectType );
				if( aidata != null)
				{
					nc += aidata.m_CampNeedRoomCount * m_ProducingUnits[ i].iNum;
				}	
			}
			
			
		}
		return nc;
	}
	
		/// <summary>
		/// Returns false when the item or its AI record is missing. Space is not checked here. An
		/// existing entry for the same item grows by inum and takes the item's current level.
		/// </summary>
		public bool AddProduceUnitQ( ulong usingItemID , int inum , bool bAutoStart)
		{

		ulong usingID = usingItemID;
		UsingGachaItem usingItem = MyGameManager.instance.m_ActivePlayer.GetGameClient ().m_ItemManager.FindUsingGachaItem (usingID);

		if( usingItem == null )
		{
			return false;
		}


		/*
		 * 생산 대상에게 가능하지 않다면 리턴한다.
		 */
		AIRecordXml aidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData (usingItem.m_ObjectType); //각종 수치,정보..를 받아온다

		if( aidata == null)
		{
			return false;
		}




		bool bFirstStart = false;

		ProducingUnitInfo cur_producingUnit = null;
		for( int i = 0 ; i < m_ProducingUnits.Count ; i ++ )
		{
			if( m_ProducingUnits[i].lastIOUniqueID == usingItem.m_UniqueID)
			{
				//found
				cur_producingUnit = m_ProducingUnits[i];
				break;
			}
		}
		if( cur_producingUnit != null )
		{
			cur_producingUnit.iNum += inum;
			cur_producingUnit.level = usingItem.m_Level;
		}else{
			cur_producingUnit = new ProducingUnitInfo ();
			cur_producingUnit.lastIOUniqueID = usingItem.m_UniqueID;
			cur_producingUnit.iNum = inum;
			cur_producingUnit.level = usingItem.m_Level;
			cur_producingUnit.type = usingItem.m_ObjectType;
			m_ProducingUnits.Add( cur_producingUnit );

			// A count of 1 after appending means the queue was empty, so nothing is being produced
			// yet.
			if( m_ProducingUnits.Count == 1)
			{
				bFirstStart = true;
			}
		}
		
		if( bFirstStart )
		{
			if( bAutoStart)
			{
				TryStartProducingSoldier (true);
			}
		}
		return true;
	}
	
	/// <summary>
	/// Takes one unit off the entry at iQIndex and drops the entry once it reaches 0. It returns
	/// true when a unit was taken, and false for an out-of-range index or an entry already at 0.
	/// With bCancel set, production stops only when the emptied entry is the working item.
	/// </summary>
	public bool RemoveQUnit( int iQIndex , bool bCancel)
	{
			if( iQIndex >= 0 )
			{
				if( iQIndex < m_ProducingUnits.Count )
				{
					ProducingUnitInfo producedUnit = m_ProducingUnits[iQIndex];
					if( producedUnit.iNum > 0)
					{
						producedUnit.iNum --;
						if(  producedUnit.iNum <= 0)
						{

							m_ProducingUnits.RemoveAt( iQIndex );
							if( bCancel )
							{
								if( m_WorkingItem != null)
								{
									if( producedUnit.lastIOUniqueID == m_WorkingItem.m_UniqueID )
									{
										//cancel current producing unit !
										bool bRet = StopProducingUnit( true );
									}
								}
								
							}
							
						}
						return true;
					}
	
				}
			}
		return false;
	}
	
	/// <summary>
	/// Compares the type's need with capacity minus equipped room, and ignores the queue. With
	/// capacity 20 and 18 used, a need of 2 fits and a need of 3 does not.
	/// </summary>
	public bool IsHaveEnoughSpace( ObjectTypeEnum objtype )
	{
		//check this obj type has space
		AIRecordXml record = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( objtype );
		if( record != null)
		{
			int curCapacity = GetMaxProducibleUnit();
			int curRoom = GetCurProducedUnitRoomSpace();
			if( record.m_CampNeedRoomCount <= curCapacity - curRoom )
			{
				return true;
			}
		}

		
		return false;
		
		
		
	}
	
	/// <summary>
	/// Entering idle tries to start the next queued entry. In a replay simulation this state throws
	/// instead.
	/// </summary>
	void BIdle_EnterState ()
	{
		if( MyGameManager.instance.m_ActivePlayer.GetGameClient().IsThisReplaySimulation() )
		{
			throw new System.Exception();
		}else{
			TryStartProducingSoldier( true );		//try re start ...
		}
		
	}
	
	/// <summary>
	/// Starts nothing unless logged in and the head entry's item exists and fits. If the head entry
	/// does not fit, the camp stays idle, and this method makes no later retry.
	/// </summary>
	public void TryStartProducingSoldier( bool bNeedReStart)
	{
		if( m_ProducingUnits.Count > 0 )
		{
			if( MyGameManager.instance.m_ActivePlayer.GetGameClient().m_AccountLoginSuccessResult != LoginResult.SUCCESS )
			{
				return;
			}else{
				UsingGachaItem next_Item = MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.FindUsingGachaItem( m_ProducingUnits[0].lastIOUniqueID );
				if( next_Item != null)
				{
					if( IsHaveEnoughSpace( next_Item.m_ObjectType ) )
					{
						// Clearing both flags keeps a previous stop or instant finish from ending
						// the new run.
						m_bEndTimeworkImmediately = false;
						m_bStopWorkingItem = false;
						m_WorkingItem = next_Item;
						m_overrideProducingUnitLevel = m_ProducingUnits[0].level;
						
						// Without bNeedReStart the working item and level are set, but the timer
						// and state are left as they are.
						if (bNeedReStart ) {
							ObjectLevelXml levelXml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData( next_Item.m_ObjectType , m_ProducingUnits[0].level );
							if( levelXml != null)
							{
								SetRemainedTime( levelXml.m_ProduceTime );
							}
							ChangeState (AIBuildingStates.BProduceSoldier);
							
						}
						
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Shows the progress overlay and waits for the timer and for room. Unless the run was stopped,
	/// it then spawns the unit, takes it off the head entry, counts it on the item's stack, sends
	/// the new stack and notifies the UI before going idle.
	/// </summary>
	IEnumerator BProduceSoldier_EnterState ()
	{
		int iRemain = GetRealRemainedTime ();
		int iTotalTime = 0;
		
		ObjectLevelXml curLevel_record = null;
		if( m_WorkingItem != null)
		{
			curLevel_record = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData ( m_WorkingItem.m_ObjectType , m_overrideProducingUnitLevel	);
		}
		
		
		if( curLevel_record != null)
		{
			iTotalTime = curLevel_record.m_ProduceTime;
		}
		
		if( iTotalTime > 0 )
		{
			if( m_WorkingItem != null)
			{
				MyUIManager.instance.m_OverlayManager.RegisterProduceInfo( m_IO , m_WorkingItem.m_ObjectType , m_WorkingItem.m_Level );
			}
			
			// Progress is the elapsed share: a total of 60 with 45 remaining gives 15 / 60 = 0.25.
			MyUIManager.instance.m_OverlayManager.UpdateTime( OverlayKind.ARMYCAMP_UNIT_PRODUCING , m_IO , (float)(iTotalTime - iRemain) / (float)( iTotalTime )  , iRemain );
			
		}

		
		yield return WaitForProducingUnit ();
		
		MyUIManager.instance.m_OverlayManager.UnRegister ( OverlayKind.ARMYCAMP_UNIT_PRODUCING , m_IO );
		
		// spawn unit
		if( m_bStopWorkingItem == false)
		{
			//end
			if( m_WorkingItem != null)
			{
				IsoObject new_obj = ProduceLocalUnitObj( m_WorkingItem.m_ObjectType , m_WorkingItem.m_Level , Relation.HOSTILE , false );		
				// Index 0 with no cancel takes the finished unit off the head entry without
				// stopping anything.
				bool bRemoved = RemoveQUnit( 0 ,false );
				m_WorkingItem.m_Stack ++;
				GamePacketSend.instance.RequestSet_GachaLog ( (int)m_WorkingItem.m_UniqueID , m_WorkingItem.m_Stack );
				MyUIManager.instance.OnProduceUnit( m_WorkingItem , this );
			}
		}
		
		SetIdle ();
	}

	/// <summary>
	/// Leaving the state by any path, including StopProducingUnit, removes the overlay.
	/// </summary>
	void BProduceSoldier_ExitState ()
	{
		MyUIManager.instance.m_OverlayManager.UnRegister ( OverlayKind.ARMYCAMP_UNIT_PRODUCING , m_IO );
	}
	
	/// <summary>
	/// Polls the remaining time each second, or every 0.2 s while the tutorial locks build
	/// completion, until it runs out or a stop is set. It then holds until the camp has room.
	/// </summary>
	protected IEnumerator WaitForProducingUnit ()
	{
		int iTotalTime = 0;
		if (m_WorkingItem != null)
		{
			iTotalTime = MyUIManager.instance.GetUnitProduceTime( m_WorkingItem.m_ObjectType , m_overrideProducingUnitLevel );
		}
		
		int iRemain = GetRealRemainedTime ();
		
		if( iTotalTime > 0 )
		{
			MyUIManager.instance.m_OverlayManager.RegisterProduceInfo( m_IO ,m_WorkingItem.m_ObjectType , m_WorkingItem.m_Level );
			
			MyUIManager.instance.m_OverlayManager.UpdateTime( OverlayKind.ARMYCAMP_UNIT_PRODUCING , m_IO , (float)(iTotalTime - iRemain) / (float)( iTotalTime )  , iRemain );
			
		}
		
		bool bForTutoWait = false;
		while ( iRemain > 0 && m_bStopWorkingItem == false ) {
			
			bForTutoWait = false;
			if( MyUIManager.instance.m_NewTutorialMgr )
			{
				if( MyUIManager.instance.m_NewTutorialMgr.IsLockedBuildComplete() )
				{
					bForTutoWait = true;
					int iRealRemain = GetRemainedTime ();
					SetRemainedTime( iRealRemain );		//only wake up
				}
			}
			
			iRemain = GetRealRemainedTime ();
			
			if( iTotalTime > 0 )
			{
				// Clamped so a remaining time larger than the total shows an empty gauge: a total
				// of 30 with 40 remaining gives 0, not -10.
				float iRemainTimeForGauge = (float)( iTotalTime - iRemain );
				if( iRemainTimeForGauge < 0)
				{
					iRemainTimeForGauge = 0;
				}
				MyUIManager.instance.m_OverlayManager.UpdateTime ( OverlayKind.ARMYCAMP_UNIT_PRODUCING , m_IO, iRemainTimeForGauge / (float)iTotalTime , iRemain);
			}
			
			if( bForTutoWait)
			{
				yield return new WaitForSeconds( 0.2f);
			}else{
				yield return new WaitForSeconds( 1.0f );		//wait 1 sec
			}
			
		}
		
		// When the camp is full at completion, this checks every second until room frees up.
		// The loop ends only when a stop flips the state or the coroutine is stopped.
		while( true ){
			if( m_WorkingItem != null)
			{
				if( IsHaveEnoughSpace( m_WorkingItem.m_ObjectType ) == false)
				{
					yield return new WaitForSeconds(  1.0f );
					continue;
				}
			}
			
			break;
		}
	}
	
	#endregion
	
	/// <summary>
	/// Works only during BProduceSoldier. The stop flag makes the production coroutine skip
	/// spawning, the timer is zeroed and the wait coroutine is stopped by name. It returns false in
	/// any other state.
	/// </summary>
	public bool StopProducingUnit(bool bMoveToIdle)
	{
		if( currentState.Equals( AIBuildingStates.BProduceSoldier ) )
		{
			m_bStopWorkingItem = true;
			SetRemainedTime ( 0 );
			StopCoroutine ( "WaitForProducingUnit" );
			if( bMoveToIdle)
			{
				ChangeState (AIBuildingStates.BIdle);
			}
			Debug.Log(" ------ Stop Produce Unit -------- ");
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Spawns queued units at once, from the head entry on, while IsHaveEnoughSpace holds. Each
	/// spawn raises the item's stack, which uses up room: with capacity 20, 17 used and a head
	/// entry of 5 one-room units, 3 are spawned and 2 stay queued. If anything was added, it sends
	/// the refill with iUseCash and the distinct items, then stops production.
	/// </summary>
	public bool FillCampWithQUnitNow (int iUseCash)
	{
		List<UsingGachaItem> fillItems = new List<UsingGachaItem> ();
		bool bSpaceisFull = false;
		bool bUnitAdded = false;
		while ( m_ProducingUnits.Count > 0 && !bSpaceisFull  ) {
			UsingGachaItem next_Item = MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.FindUsingGachaItem( m_ProducingUnits[0].lastIOUniqueID );
			// A head entry whose item is gone ends the fill, leaving that entry queued.
			if( next_Item == null)
			{
				break;
			}
			
			int iNeedUnit = m_ProducingUnits[0].iNum;
			
			bool bIsAdded = false;
			for( int i = 0 ; i < iNeedUnit ; i ++ )
			{
				if( IsHaveEnoughSpace( next_Item.m_ObjectType ) == false)
				{
					bSpaceisFull = true;
					break;
				}
				bIsAdded = true;
				bUnitAdded = true;

				IsoObject new_obj = ProduceLocalUnitObj( next_Item.m_ObjectType , next_Item.m_Level , Relation.HOSTILE , false );
				next_Item.m_Stack ++;
				m_ProducingUnits[0].iNum --;
			}
			
			if( m_ProducingUnits[0].iNum < 1)
			{
				m_ProducingUnits.RemoveAt(0);
			}
			
			if( bIsAdded)
			{
				if( fillItems.Contains( next_Item ) == false)
				{
					fillItems.Add( next_Item );
				}
			}
			
			// This uses bUnitAdded, so once any unit was added, every later pass also notifies the
			// UI.
			if( bUnitAdded)
			{
				MyUIManager.instance.OnProduceUnit( next_Item , this );
			}
		}
		
		if( bUnitAdded)
		{
			//network send
			GamePacketSend.instance.RequestSend_RefillCampNow ( this , iUseCash , fillItems );
			// Stopping moves to idle, whose enter handler tries to start the next remaining entry.
			bool bret = StopProducingUnit( true );
		}
		return bUnitAdded;
	}
	
	/// <summary>
	/// Estimates the seconds needed to fill the free room from the queue, or returns -1 when none
	/// is free. Example: 10 free; head entry of 3 two-room units at 30 s, in production with 12 s
	/// left, gives 12 + 2·30 = 72 with 4 free. A next entry of 10 one-room units at 20 s adds 4·20
	/// = 80, so the total is 152.
	/// </summary>
	public int  GetNeedTimeToFill()
	{
		// check total time
		int iMaxRoom = GetMaxProducibleUnit();
		int iUsingRoom = GetCurProducedUnitRoomSpace();
		int iEmptyRoom = iMaxRoom - iUsingRoom;
		
		if( iEmptyRoom < 1)
		{
			return -1;
		}
		
		int out_time = 0;
		for( int i = 0 ; i < m_ProducingUnits.Count ; i ++ )
		{
			ProducingUnitInfo info = m_ProducingUnits[i];
			
			ObjectLevelXml levelxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData( info.type , info.level );
			
			if( levelxml == null)
			{
				continue;
			}
			
			AIRecordXml aixml = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( info.type );
			if( aixml == null)
			{
				continue;
			}
			
			// Units of this entry that fit in the room left; integer division drops partial room.
			int num_space = iEmptyRoom / aixml.m_CampNeedRoomCount;
			if( num_space < 1)
			{
				break;
			}
			int min_space = Mathf.Min( num_space , info.iNum );
			if( min_space < 1)
			{
				break;
			}
			// the unit currently in production only needs its remaining time
			if( i == 0)
			{
				if( currentState.Equals( AIBuildingStates.BProduceSoldier ) )
				{
					min_space -- ;
					iEmptyRoom -= aixml.m_CampNeedRoomCount;
					out_time += GetRealRemainedTime();
				}
			}
			
			out_time += ( levelxml.m_ProduceTime * min_space );
			iEmptyRoom -= aixml.m_CampNeedRoomCount * min_space;
			
			if( iEmptyRoom < 1)
			{
				break;
			}
			
			// When this entry alone can fill the room left, later entries cannot add time.
			if( info.iNum >= num_space)
			{
				break;
			}
			
		}
		
		return out_time;
	}
	

	// Touching an idle camp sets its resting soldiers socialising.
	void TryDefenseSoldierSocial()
	{
		foreach (IsoObject io in MyGameManager.instance.m_ActivePlayer.m_Zone.GetObjectList(m_Relation))
		{
			AIMan man = io.m_AIO as AIMan;
			if (man != null && man.m_ParentCampId == m_IO.m_UniqueId && man.currentState.Equals(AIMan.AIManStates.Idle))
				man.ChangeState(AIMan.AIManStates.Social);
		}
	}
}
