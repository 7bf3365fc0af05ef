/*
 * Runs a visit to a friend's base, where the visiting player is the SELF side and the copied
 * friend, held in m_Enemy, is the FRIEND side. The constructor registers the zone with the player,
 * resets the object cursor, passes the friend's destroyed resources to AddResource, then calls
 * OnStartZone. CheckRelation and IsMyObject push and remove objects per side by relation, while
 * MyBF, GetMyDbKey and GetMyClassTypeList treat the friend as the "my" side. Many queries return
 * null, zero or false.
 */
using System;
using System.Collections.Generic;
public class FriendZone:Zone{
/// <summary>
/// The visiting player; objects with relation SELF are pushed to and removed from it.
/// </summary>
public GameClient m_Player;
/// <summary>
/// The copied friend; objects with relation FRIEND go here.
/// </summary>
public CopiedPlayer m_Enemy;
// The visited friend, whose base is shown.
public GameClient m_targetClient { get { return this.m_Enemy; } }
/// <summary>
/// Returns the same object as m_targetClient.
/// </summary>
public GameClient m_friendGC { get { return this.m_Enemy; } }
public FriendZone(GameClient player,CopiedPlayer copiedPlayer)
{
	m_Relation = Relation.RLTN_FRIEND;
	m_ZoneState = ZoneState.ZONE_READY;
	m_ZoneType = ZoneType.ZONE_NORMAL;
	this.m_Player = player;
	this.m_Enemy = copiedPlayer;
	this.m_Player.SetZone(this);
	IsoMapManager.m_ObjectLayer.ResetObjectCursor();
	// Casts 0, 1 and 2 to RscTypeEnum, so only the first three resource types are read from the
	// friend's destroyed totals.
	for(int i = 0; i < 3; i++)
	{
		this.AddResource((RscTypeEnum)i,this.m_Enemy.GetDestroyedRscByType((RscTypeEnum)i));
	}
	this.OnStartZone();
}
public override void InitZone()
{
this.ShowBackGround(MapLookEnum.GRASS);
IsoMapManager.m_ObjectLayer.ChangeGroundMaterial(MapLookEnum.GRASS);
}
/// <summary>
/// The relation is stored on the object before routing, and IsMyObject later routes by it.
/// Effects are never stored with either player. Any relation other than SELF or FRIEND throws.
/// </summary>
public override bool CheckRelation(AIObject aio,Relation relation)
{
aio.m_Relation = relation;
if(aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
{
	return true;
}
if(relation == Relation.RLTN_SELF)
{
	return this.m_Player.PushObject(aio);
}
if(relation == Relation.RLTN_FRIEND)
{
	return this.m_Enemy.PushObject(aio);
}
throw new Exception();
}
/// <summary>
/// Removes the object from the side chosen by the relation CheckRelation stored, and returns that
/// removal's result; effects return true with no removal.
/// </summary>
public override bool IsMyObject(AIObject aio)
{
if(aio.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.EFFECT)
{
	return true;
}
if(aio.m_Relation == Relation.RLTN_SELF)
{
	return this.m_Player.RemoveObject(aio);
}
if(aio.m_Relation != Relation.RLTN_FRIEND)
{
	throw new Exception();
}
return this.m_Enemy.RemoveObject(aio);
}
/// <summary>
/// Returns null, so callers must handle a missing dictionary.
/// </summary>
public override Dictionary<ulong,IsoObject> GetClassTypeList(Relation relation,ObjectClassTypeEnum filter)
{
return null;
}
public override Dictionary<ulong,IsoObject> GetEnemyClassTypeList(Relation relation,ObjectClassTypeEnum filter)
{
return null;
}
public override Dictionary<ulong,IsoObject> GetZoneObjects(Relation relation)
{
return null;
}
public override Dictionary<ObjectClassTypeEnum,Dictionary<ulong,IsoObject>> GetClassTypeDb(Relation relation)
{
return null;
}
public override Dictionary<ObjectClassTypeEnum,Dictionary<ulong,IsoObject>> GetEnemyClassTypeDb(Relation relation)
{
return null;
}
public override Dictionary<ObjectTypeEnum,Dictionary<ulong,IsoObject>> GetTargetObjectTypeDb(IsoObject aio)
{
return null;
}
public override Dictionary<ObjectTypeEnum,Dictionary<ulong,IsoObject>> GetEnemyObjectTypeDb(Relation relation)
{
return null;
}
public override Dictionary<ObjectTypeEnum,Dictionary<ulong,IsoObject>> GetObjectTypeDb(Relation relation)
{
return null;
}
/// <summary>
/// Always reports zero objects, whatever the type.
/// </summary>
public override int GetObjectCount(ObjectTypeEnum type)
{
var num = 0;
return num;
}
/// <summary>
/// Hands back the side's own m_Troop list; any relation other than SELF or FRIEND throws.
/// </summary>
public override List<IsoObject> GetObjectList(Relation relation)
{
if(relation == Relation.RLTN_SELF)
{
	return this.m_Player.m_Troop;
}
if(relation != Relation.RLTN_FRIEND)
{
	throw new Exception();
}
return this.m_Enemy.m_Troop;
}
/// <summary>
/// The index is ignored; every object is set idle.
/// </summary>
public override void SetObjectStatus(AIObject aio,uint index)
{
aio.SetIdle();
}
/// <summary>
/// Keys are swapped from the visitor's view: the friend is "my" side, matching MyBF, and the
/// visitor is the enemy.
/// </summary>
public override ulong GetMyDbKey()
{
return this.m_Enemy.m_PlayerDbKey;
}
public override ulong GetEnemyDbKey()
{
return this.m_Player.m_PlayerDbKey;
}
/// <summary>
/// Checks ContainsKey first, so a missing class gives null rather than an exception.
/// </summary>
public override Dictionary<ulong,IsoObject> GetMyClassTypeList(ObjectClassTypeEnum cls)
{
if(!this.m_Enemy.m_Monsters.ContainsKey(cls))
{
	return null;
}
return this.m_Enemy.m_Monsters[cls];
}
public override void AddResource(RscTypeEnum rsc,int num)
{
}
public override GameClient MyBF()
{
return this.m_Enemy;
}
/// <summary>
/// Every relation except SELF, including FRIEND and unknown values, maps to the friend.
/// </summary>
public override GameClient GetBF(Relation relation)
{
if(relation != Relation.RLTN_SELF)
{
	return this.m_Enemy;
}
return this.m_Player;
}
public override void OnEnterZone()
{
}
public override Dictionary<ObjectTypeEnum,Dictionary<ulong,IsoObject>> GetTargetObjectTypeDb(IsoObject aio,bool includeTrapInRange)
{
return null;
}
public override Dictionary<ObjectTypeEnum,Dictionary<ulong,IsoObject>> GetFriendObjectTypeDb(IsoObject aio,bool includeTrap)
{
return null;
}
public override Dictionary<ObjectTypeEnum,Dictionary<ulong,IsoObject>> GetAllyObjectTypeDb(IsoObject aio)
{
return null;
}
public override int GetZoneLevel()
{
return 0;
}
/// <summary>
/// Tears down the map state in turn: widgets, ground jobs, projectiles, attack cursors, camera
/// shake, forms, the object layer and attack info.
/// </summary>
public override void ReleaseZone()
{
MoveWidget.DestroyAll();
GroundManager.GetInstance().DestroyAllJobs();
ProjectileManager.instance.StopAllProjectiles();
IsoAttackCursor.DestroyAll();
MyUIManager.instance.m_GestureManager.ResetCameraShake();
FormManager.instance.Clear();
IsoMapManager.m_ObjectLayer.Delete();
AttackHelper.InitAttackInfo();
}
public override bool AddExperience(AIObject aio,ExpEnum efcTypeEnum)
{
return true;
}
public override AIObject GetSelfAIObject(Relation relation)
{
return null;
}
/// <summary>
/// Only FRIEND passes this check; every other relation returns null here.
/// </summary>
public override Dictionary<ulong,IsoObject> GetAllyClassTypeList(Relation relation,ObjectClassTypeEnum type)
{
if(relation != Relation.RLTN_FRIEND)
{
	return null;
}
if(relation == Relation.RLTN_SELF)
{
	if(!this.m_Player.m_Monsters.ContainsKey(type))
	{
		return null;
	}
	return this.m_Player.m_Monsters[type];
}
if(!this.m_Enemy.m_Monsters.ContainsKey(type))
{
	return null;
}
return this.m_Enemy.m_Monsters[type];
}
/// <summary>
/// Realigns the building marks of hero altars on both sides each update.
/// </summary>
public override void UpdateZone()
{
var dictionaryMonsterDic = this.GetObjectTypeList(Relation.RLTN_SELF,ObjectTypeEnum.HEROALTAR);
if(dictionaryMonsterDic != null)
{
foreach(var kvp1 in dictionaryMonsterDic)
{
	// Entries whose m_AIO is not an AIHeroAltar fail the check below and are skipped.
	var aIHeroAltar = kvp1.Value.m_AIO as AIHeroAltar;
	if(aIHeroAltar)
	{
		aIHeroAltar.AdjustBuildingMarkPos();
	}
}
}
var dictionaryMonsterDic_Enemy = this.GetObjectTypeList(Relation.RLTN_FRIEND,ObjectTypeEnum.HEROALTAR);
if(dictionaryMonsterDic_Enemy != null)
{
foreach(var kvp2 in dictionaryMonsterDic_Enemy)
{
	var aIHeroAltar2 = kvp2.Value.m_AIO as AIHeroAltar;
	if(aIHeroAltar2)
	{
		aIHeroAltar2.AdjustBuildingMarkPos();
	}
}
}
}
/// <summary>
/// Only FRIEND gets past this check, so the lookup below reads the friend's m_oMonsters by object
/// type; missing types give null.
/// </summary>
public override Dictionary<ulong,IsoObject> GetObjectTypeList(Relation relation,ObjectTypeEnum type)
{
if(relation != Relation.RLTN_FRIEND)
{
	return null;
}
if(relation == Relation.RLTN_SELF)
{
	if(!this.m_Player.m_oMonsters.ContainsKey(type))
	{
		return null;
	}
	return this.m_Player.m_oMonsters[type];
}
if(!this.m_Enemy.m_oMonsters.ContainsKey(type))
{
	return null;
}
return this.m_Enemy.m_oMonsters[type];
}
/// <summary>
/// Returns only the player's OUTERWALL class dictionary, or null if the player has none.
/// </summary>
public override Dictionary<ulong,IsoObject> GetAllZoneObjects()
{
if(!this.m_Player.m_Monsters.ContainsKey(ObjectClassTypeEnum.OUTERWALL))
{
	return null;
}
return this.m_Player.m_Monsters[ObjectClassTypeEnum.OUTERWALL];
}
public void RefineRsourceBuildings()
{
}
public override void OnLeaveZone()
{
}
/// <summary>
/// Refreshing only reapplies the grass background and ground material.
/// </summary>
public override void RefreshZone()
{
this.InitZone();
}
public override void ClearZone()
{
}
/// <summary>
/// A friend visit never ends by this check, and neither side wins or loses.
/// </summary>
public override bool IsGameOver()
{
return false;
}
public override bool IsWin(Relation relation)
{
return false;
}
public override bool IsLose(Relation myRelation)
{
return false;
}
public override bool HasObjectGroup(ObjectGroupEnum objgroup)
{
return false;
}
}
