/*
 * Keeps one representative unit per equipped unit item for a HEADQUARTER-class camp, instead of
 * one unit per stacked count. Equipping spawns one, and releasing removes one. Entering edit mode
 * removes one per item, while leaving it or upgrading respawns any representative that is missing.
 * Spawn points come from the attack army camp area.
 */
using UnityEngine;
using System.Collections.Generic;

class AIAttackArmyCastle : AIArmyCamp {

	void Update () {		
		TryLateInit ();
	}	

	/// <summary>
	/// Spawning or removing units here happens only for HEADQUARTER-class buildings. The inherited
	/// edit-mode handler acts only on the CAMP class, so for this class it only passes on to its
	/// own base.
	/// </summary>
	public override void OnZoneEditMode(bool bEditMode)
	{
		if( m_AIRecord.m_ObjectClassType == ObjectClassTypeEnum.HEADQUARTER )
		{
			if( bEditMode )
			{
				GameClient gc = MyGameManager.instance.m_ActivePlayer.GetGameClient();
				for ( int i = 0 ; i < gc.m_ItemManager.m_UsingItems.Count ; i ++ ) {
					UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.GetGameClient().m_ItemManager.m_UsingItems[i];
					if( item.m_ParentAIO == m_IO.m_UniqueId ) {
						
						if( item.m_ObjectGroup == ObjectGroupEnum.HERO || item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT ) {
							
							RemoveUnit( item.m_ObjectType , item.m_Level , 1 );
						}
					}
				}
			} else {
				ProduceSlotRepresentUnits();
			}
			
		}	
		base.OnZoneEditMode( bEditMode );
	}

	public override void OnBuildingUpgrade(int newlevel)
	{
		ProduceSlotRepresentUnits();
	}

	/// <summary>
	/// Spawns only for items producible at the current level that have no representative yet, so
	/// repeated calls do not duplicate units.
	/// </summary>
	public void ProduceSlotRepresentUnits()
	{
		for (int i = 0; i < MyGameManager.instance.m_ActivePlayer.GetItemManager().m_UsingItems.Count; ++i)
		{
			UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.GetItemManager().m_UsingItems[i];

			if (item.m_ParentAIO == m_IO.m_UniqueId)
			{
				//spawn
				if (item.m_ObjectGroup == ObjectGroupEnum.HERO ||
				    item.m_ObjectGroup == ObjectGroupEnum.MOVEUNIT) {
					if(CheckCanProduece(item.m_ObjectType))
					{
						if(!HaveRepresentUnit(item.m_ObjectType))
						{
							IsoObject o = SpawnLocalUnit (item.m_ObjectType , item.m_Level , Relation.HOSTILE);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Searches every local object of the client for an AIMan of this type linked to this camp.
	/// </summary>
	public bool HaveRepresentUnit(ObjectTypeEnum type)
	{
		GameClient gc = MyGameManager.instance.m_ActivePlayer.GetGameClient ();

		foreach(KeyValuePair<ulong, IsoObject> pair in gc.m_LocalObjects)
		{
			IsoObject iso = pair.Value;
			AIMan ai = iso.m_AIO as AIMan;

			if(ai == null) continue;

			if(ai.m_AIRecord.m_ObjectTypeEnum != type) continue;

			if(ai.m_ParentCampId == this.m_IO.m_UniqueId) return true;
		}
		return false;
	}
	
	public override Vector2 GetSpawnPoint( ObjectTypeEnum type )
	{
		AIRecordXml aidata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData( type );
		if( aidata.m_MoveTypeEnum == MOVETYPE.STATIC_MV )
		{
			return IsoMapManager.m_ObjectLayer.GetRandomAnyPointInsideSettingDimension( m_IO  );
		}
		
	return IsoMapManager.m_ObjectLayer.GetRandomFreePointInsideAttackArmyCampSettingDimensionWithViewingGood( m_IO  , null  );
	}

	/// <summary>
	/// Removes one unit whatever the item's stack, which matches the single representative.
	/// </summary>
	public override void OnReleaseUnitItem( UsingGachaItem item)
	{
		RemoveUnit( item.m_ObjectType , item.m_Level , 1 );
		base.OnReleaseUnitItem( item );
	}

	public override void OnEquipUnitItem( UsingGachaItem item )
	{
		if( MyGameManager.instance.m_ActivePlayer.GetGameClient().m_AccountLoginSuccessResult == LoginResult.SUCCESS )
		{
			if(CheckCanProduece(item.m_ObjectType))
			{
				IsoObject o = SpawnLocalUnit (item.m_ObjectType , item.m_Level , Relation.HOSTILE);
			}
		}
		base.OnEquipUnitItem( item );
	}

	/// <summary>
	/// Only the first academy found is given the item, because the loop breaks after one pass.
	/// </summary>
	public void OnSetUpgradingUnit (UsingGachaItem item)
	{
		GameClient gc = MyGameManager.instance.m_ActivePlayer.GetGameClient (this.m_Relation);

		if (gc == null) {
						return;
				}
		Dictionary<ulong, IsoObject> LocalObjects = gc.GetLocalObjects (ObjectTypeEnum.ACADEMY);
		if (LocalObjects == null) {
						return;
				}
		foreach (KeyValuePair<ulong, IsoObject> pair in LocalObjects) {
			AIAcademy academy = pair.Value.m_AIO as AIAcademy;
			if(academy != null)
			{
				IsoObject o = academy.SetUpgradingUnit(item);
			}
			break;
		}
	}

}
