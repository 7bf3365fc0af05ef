/*
 * Handles five server responses for the player session: a remaining-cash notice, the results of
 * moving and upgrading several walls, the end-of-PvE-war result and a cash purchase result. Each
 * handler casts the untyped packet with as and logs its arrival, and all but the cash notice check
 * ret against RET_SUCCESS, showing a restart message box and returning on failure. Successful
 * results are written into shared singletons: the active player in MyGameManager.instance, UI
 * state in MyUIManager.instance, and map objects looked up through IsoMapManager by ids built with
 * GenerateID.Make. The PvE result handler is the longest and depends on its order: player and hero
 * data are updated, the result window is opened, and only then are army camp production queues
 * rebuilt and restarted.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ObraRo;

using A = GameProtocol;

public partial class GamePacketRecvDef : IGamePacketRecvDef
{

void _Do_SNGetRemainedCashServerSend(PlayerSessionProxy _Session, object _pkt, System.Action<PlayerSessionProxy, object> _cb)
{
// Only logs and casts the packet; nothing in the response is applied.
FPacket.Logger.LOG("Recv Handle_SNGetRemainedCashServerSend");
        var obj = (_pkt as A.SNGetRemainedCashServerSend);

}

void _Do_SNMoveMultiWallResponse(PlayerSessionProxy _Session, object _pkt, System.Action<PlayerSessionProxy, object> _cb)
{
FPacket.Logger.LOG("Recv Handle_SNMoveMultiWallResponse");
        var obj = (_pkt as A.SNMoveMultiWallResponse);

// On success nothing else happens here; only the failure path has an effect.
if ( obj.ret != A.RET.RET_SUCCESS )
{
	bool retIgnore = IsRetIgnore(obj.ret);
	FPacket.Logger.LOG("Recv Handle_SNMoveMultiWallResponse Error");
	MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNMoveMultiWallResponse error!!" + obj.ret.ToString(), (int)obj.ret, true);
	return;
}
}

void _Do_SNUpgradeMultiWallResponse(PlayerSessionProxy _Session, object _pkt, System.Action<PlayerSessionProxy, object> _cb)
{
// The network lock is released first so the UI unlocks on every path, including the error returns
// below.
MyUIManager.instance.m_bNetLock = false;
FPacket.Logger.LOG("Recv Handle_SNUpgradeMultiWallResponse");
        var obj = (_pkt as A.SNUpgradeMultiWallResponse);

if ( obj.ret != A.RET.RET_SUCCESS )
{
	bool retIgnore = IsRetIgnore(obj.ret);
	FPacket.Logger.LOG("Recv Handle_SNUpgradeMultiWallResponse Error");
	MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNUpgradeMultiWallResponse error!!" + obj.ret.ToString(), (int)obj.ret, true);
	return;
}

// Upgrades are applied only while the active player is in its own zone; any other zone is treated
// as an error and restarts.
if ( MyGameManager.instance.m_ActivePlayer.zoneinfo.zonetype != ZoneType.MY_ZONE )
{
	MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNUpgradeMultiWallResponse Not MyZone!!" + obj.ret.ToString(), (int)obj.ret, true);
	return;
}

// Each wall id is combined with the packet's single wallType to form the map object id. If one
// wall is missing the handler returns at once, so walls earlier in the list stay upgraded and the
// token effect is not played.
for ( int iLoop = 0; iLoop < obj.wallIds.Count; ++iLoop )
{
	IsoObject isoObj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject( GenerateID.Make( (ulong)obj.wallIds[iLoop], Relation.CHILD, obj.wallType) );

	if ( isoObj == null )
	{
		string sContent = " wall Id : " + obj.wallIds[iLoop].ToString() + " , type : " + obj.wallType.ToString();
		MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNUpgradeMultiWallResponse No wall!!" + sContent, 9906, true);
		return;
	}

	// Zeroing the remaining time before SetUpgradeState ends the timer as well as switching the
	// state.
	isoObj.m_AIO.SetRemainedTime(0);

	isoObj.m_AIO.SetUpgradeState();
}
		// Runs once, only after every wall in the list was found and upgraded.
		MyUIManager.instance.CreateTokenAcquireEffectCoroutine( obj.tokens );
}

void _Do_SNoEndPveWarResultResponse(PlayerSessionProxy _Session, object _pkt, System.Action<PlayerSessionProxy, object> _cb)
{
FPacket.Logger.LOG("Recv Handle_SNoEndPveWarResultResponse");
        var obj = (_pkt as A.SNoEndPveWarResultResponse);

// Called before the ret check, so the saved war result is released even when the server reports an
// error.
MyUIManager.instance.ReleaseSaveWarResult();

if ( obj.ret != A.RET.RET_SUCCESS )
{
	bool retIgnore = IsRetIgnore(obj.ret);
	FPacket.Logger.LOG("Recv Handle_SNoEndPveWarResultResponse Error");
	MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNoEndPveWarResultResponse error!!" + obj.ret.ToString(), (int)obj.ret, retIgnore);
	return;
}

var acquireGacha = obj.acquireGacha;

if ( acquireGacha != null )
{
	// A gacha entry whose type is 8 is not added to the item manager; any other is added, and its
	// unique id is recorded in the combat result when one exists.
	if ( acquireGacha.type != 8 )
	{
		GachaItem gachaItem = MyGameManager.instance.m_ActivePlayer.itemmgr.AddGacha( (ulong)acquireGacha.uid, (ObjectGroupEnum)acquireGacha.group, (ObjectTypeEnum)acquireGacha.type, acquireGacha.level, acquireGacha.exp);
		
		if ( MyGameManager.instance.m_ActivePlayer.combatresult != null )
			MyGameManager.instance.m_ActivePlayer.combatresult.m_iAcquiredHeroItemID = (int)gachaItem.m_UniqueID;
	}
}

// Counter updates are skipped for objects not on the map or without an AI object.
for ( int iLoop = 0; iLoop < obj.objectCounters.Count; ++iLoop )
{
	IsoObject isoObj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(GenerateID.Make(obj.objectCounters[iLoop].uid, Relation.CHILD, obj.objectCounters[iLoop].type) );

	if ( isoObj != null )
	{
		if ( isoObj.m_AIO != null )
			isoObj.m_AIO.m_Counter = obj.objectCounters[iLoop].counter;
	}
}

// HP set here can be overwritten by the heroCounts loop further down, which writes the same m_iHP
// field for matching uids.
for ( int iLoop = 0; iLoop < obj.heroHps.Count; ++iLoop )
{
	UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.itemmgr.FindUsingGachaItem( (ulong)obj.heroHps[iLoop].uid );

	if ( item != null )
		item.m_iHP = obj.heroHps[iLoop].hp;
}

if ( MyGameManager.instance.m_ActivePlayer.combatresult != null )
{
	if ( MyGameManager.instance.m_ActivePlayer.combatresult.m_killCounts == null )
		MyGameManager.instance.m_ActivePlayer.combatresult.m_killCounts = new Dictionary<ObjectTypeEnum, int>();

	// Counts add to any already stored for the type, and duplicate types in the packet add up too:
	// an existing 3 plus an entry of 2 gives 5.
	for ( int iLoop = 0; iLoop < obj.killCounts.Count; ++iLoop )
	{
		ObjectTypeEnum key = (ObjectTypeEnum)obj.killCounts[iLoop].type;

		if ( MyGameManager.instance.m_ActivePlayer.combatresult.m_killCounts.ContainsKey( key ) )
		{
			int iPlusCount = MyGameManager.instance.m_ActivePlayer.combatresult.m_killCounts[key];

			MyGameManager.instance.m_ActivePlayer.combatresult.m_killCounts[key] = iPlusCount + obj.killCounts[iLoop].count;
		}
		else
		{
			MyGameManager.instance.m_ActivePlayer.combatresult.m_killCounts.Add( key, obj.killCounts[iLoop].count );
		}
	}
}


//피어라인 타워가 죽어도 피어라인(그룹)은 죽지 않았으므로 따로 업데이트 해줌
var dicJoint = MyGameManager.instance.m_ActivePlayer.GetObjectDic( ObjectTypeEnum.HABITAT_DEFENSE );

// Every defense object whose AI is an AIArmyCamp recounts its units after the war.
if ( dicJoint != null )
{
	foreach ( KeyValuePair<ulong, IsoObject> element in dicJoint )
	{
		AIArmyCamp defAi = (element.Value.m_AIO as AIArmyCamp);

		if ( defAi != null )
			defAi.AdjustUnitCount();
	}
}

if ( MyGameManager.instance.m_ActivePlayer.combatresult != null )
{
	// The used heroes list is cleared and rebuilt from the packet only when it already exists;
	// with a null list the heroes are not registered with the item manager at all.
	if ( MyGameManager.instance.m_ActivePlayer.combatresult.m_UsedHeros != null )
	{
		MyGameManager.instance.m_ActivePlayer.combatresult.m_UsedHeros.Clear();

		for ( int iLoop = 0; iLoop < obj.usedHeros.Count; ++iLoop )
		{
			CombatHero combatHero = new CombatHero();
			
			combatHero.m_iGachaItemID = (int)obj.usedHeros[iLoop].uid;
			combatHero.m_iLevel = obj.usedHeros[iLoop].level;
			combatHero.m_iExp = obj.usedHeros[iLoop].exp;
			MyGameManager.instance.m_ActivePlayer.combatresult.m_UsedHeros.Add( combatHero );
			MyGameManager.instance.m_ActivePlayer.itemmgr.SetUsingGachaItem( combatHero );
			
			// A positive sleepTime puts the altar holding the hero, if any, into the hero sleep
			// state with that time as its timer.
			if ( obj.usedHeros[iLoop].sleepTime > 0 )
			{
				UsingGachaItem hero = MyGameManager.instance.m_ActivePlayer.itemmgr.FindUsingGachaItem( (ulong)combatHero.m_iGachaItemID );

				if ( hero != null  &&  hero.m_bIsInAltar == true )
				{
					IsoObject altarObj = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject( hero.m_inAltarUid );
					
					if ( altarObj != null )
					{
						if ( altarObj.m_AIO != null )
						{
							AIHeroAltar ai = (altarObj.m_AIO as AIHeroAltar);

							if ( ai != null )
							{
								ai.SetRemainedTime( obj.usedHeros[iLoop].sleepTime );
								ai.currentState = AIBuilding.AIBuildingStates.BHeroSleep;
							}
						}
					}
				}
			}
		}
	}
}

// Score fields are copied from the packet, while tokens are added to the current total; the same
// added amount is stored as the combat result's m_iExp.
MyGameManager.instance.m_ActivePlayer.m_n4IdSeq = (ushort)obj.idSeq;
MyGameManager.instance.m_ActivePlayer.SetPrevRankScore( obj.rankScore );
MyGameManager.instance.m_ActivePlayer.m_iScore = obj.score;
MyGameManager.instance.m_ActivePlayer.m_zoneBattleTicket = obj.battleTicket;
MyGameManager.instance.m_ActivePlayer.m_iToken += obj.acquiredToken;

MyUIManager.instance.m_iNumGachaToken = MyGameManager.instance.m_ActivePlayer.m_iToken;

if ( MyGameManager.instance.m_ActivePlayer.combatresult != null )
{
MyGameManager.instance.m_ActivePlayer.combatresult.m_iExp = obj.acquiredToken;
MyGameManager.instance.m_ActivePlayer.combatresult.m_remainingProtectedTime = obj.protectedTime;
}

// The result window opens after the player info is refreshed but before the army camp production
// below is rebuilt.
MyUIManager.instance.m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, true);
MyUIManager.instance.OpenPveResultWindow();

// Camps found here are collected so production can be restarted for them once all queued units are
// added.
List<AIArmyCamp> ProductionAIs = new List<AIArmyCamp>();
for( int iLoop = 0; iLoop < obj.armyCamps.Count; ++iLoop )
{
//보병 요새 유닛 생산 중지
var tid = GenerateID.Make( (ulong)obj.armyCamps[iLoop].campId, Relation.CHILD, obj.armyCamps[iLoop].type );
            var armyCamp = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(tid);

if ( armyCamp != null )
{
	if ( armyCamp.m_AIO != null )
	{
		var ai = (armyCamp.m_AIO as AIArmyCamp);
		
		if( ai != null )
		{
			ProductionAIs.Add( ai );
			
			// Current production is stopped and cleared, then timer and state are set from the
			// server values.
			bool bCrasheFlag = ai.StopProducingUnit(true);
			
			ai.InitProducingUnits();
			
			ai.SetRemainedTime( obj.armyCamps[iLoop].remainedTime );
			
			ai.SetCurrentStateFromInt( (int)obj.armyCamps[iLoop].state );
		}
	}
}
}

// Runs after the heroHps loop, so for a uid in both lists this count is the final m_iHP.
for ( int iLoop = 0; iLoop < obj.heroCounts.Count; ++iLoop )
{
	UsingGachaItem hero = MyGameManager.instance.m_ActivePlayer.itemmgr.FindUsingGachaItem( (ulong)obj.heroCounts[iLoop].uid );

	if ( hero != null )
		hero.m_iHP = obj.heroCounts[iLoop].count;
}

for ( int iLoop = 0; iLoop < obj.produceUnits.Count; ++iLoop )
{
	// The camp id is always combined with the fixed type 1004 rather than a type from the packet;
	// entries whose object is missing or not an AIArmyCamp are skipped.
	ulong tid2 = GenerateID.Make( (ulong)obj.produceUnits[iLoop].campId, Relation.CHILD, 1004);
	
	AIObject aiObj = IsoMapManager.instance.m_IsoObjectManager.GetAIObject(tid2);
	
	if ( aiObj == null )
		continue;
	
	AIArmyCamp armyCamp = aiObj as AIArmyCamp;
	
	if( armyCamp == null )
		continue;
	
	armyCamp.AddProduceUnitQ( (ulong)obj.produceUnits[iLoop].unitUid, obj.produceUnits[iLoop].count, false );
}

// Restarting comes last so each camp starts from the queue filled above; camps listed only in
// produceUnits are queued but not restarted here.
for ( int iLoop = 0; iLoop < ProductionAIs.Count; ++iLoop )
{
	ProductionAIs[iLoop].TryStartProducingSoldier( false );
	ProductionAIs[iLoop].AdjustUnitCount();
}

}

void _Do_SNPurchaseCashResponse(PlayerSessionProxy _Session, object _pkt, System.Action<PlayerSessionProxy, object> _cb)
{
FPacket.Logger.LOG("Recv Handle_SNPurchaseCashResponse");
        var obj = (_pkt as A.SNPurchaseCashResponse);

if ( obj.ret != A.RET.RET_SUCCESS )
{
	FPacket.Logger.LOG("Recv Handle_SNPurchaseCashResponse error");

	bool bSandboxFlag = false;
	// The two flags passed to the platform layer depend on which receipt error came back; any
	// other error passes both as false.
	if( obj.ret == A.RET.ERR_PURCHASE_GET_RECEIPT )
	{
		bSandboxFlag = true;
	}

	bool bVerifyFlag = false;
	if( obj.ret == A.RET.ERR_PURCHASE_EMPTY_RECEIPT )
	{
		bVerifyFlag = true;
	}

        // The platform manager is notified before the restart message box is shown.
        PlatformManager.OnPurchaseRecvError(0, bSandboxFlag, bVerifyFlag, string.Empty);

	var retIgnore = IsRetIgnore(obj.ret);
	MyGameManager.instance.ShowErrRestartMsgBox("Recv Handle_SNPurchaseCashResponse error!!" + obj.ret.ToString(), (int)obj.ret, retIgnore);
	return;
}
}

}
