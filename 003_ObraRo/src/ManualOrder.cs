/*
 * Gives ground units a two-tap manual order during war or a PvE attack. The first tap on an
 * occupied tile collects the live ground units on it into an id list and arms the Attack state.
 * The second tap resolves the units that are still alive, picks a target or destination through
 * the first of them, and orders all of them there. It then clears the list and returns to None.
 * The state and the list live on the one static instance, so every caller shares the same pending
 * order. ProcessClickTile returns true when it has consumed the tap.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class ManualOrder
{
    ManualOrderEnum _state;
    /// <summary>
    /// Units are stored as ids rather than objects, so a unit removed between the two taps is
    /// skipped when its id no longer resolves.
    /// </summary>
    List<ulong> _idlist = new List<ulong>();

    public static ManualOrder instance = new ManualOrder();

    public bool ProcessClickTile(Vector2 inMapLoc)
    {
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowWar) &&
            !MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowPveAttack))
        {
            return false;
        }

        var objmgr = IsoMapManager.m_ObjectLayer;

        /// don't do manual order when exist cursor object
        if(objmgr.IsObjectCursorSet())
        {
            return false;
        }

        // Row-major tile index: with TILE_COUNT.x of 40, a tap at (3,2) gives 3 + 2*40 = 83.
        int iloc = (int)(inMapLoc.x + inMapLoc.y * objmgr.TILE_COUNT.x);
        if(objmgr.m_ObjectCell[iloc].IsCellFree())
        {
            return false;
        }


        if(_state == ManualOrderEnum.None)
        {
            // The last object in the cell becomes the leader.
            IsoObject ioTeamLeader = objmgr.m_ObjectCell[iloc].GetLast();

            if (!CheckMoveTypeAndLive(ioTeamLeader))
            {
                // The tap is still consumed, but the state stays None, so the next tap starts
                // over.
                return true;
            }

            // The leader goes in first so it ends up as llist[0] later; the cell scan that follows
            // skips it as a duplicate.
            _idlist.Add(ioTeamLeader.m_UniqueId);

            // The result is not checked; the state moves to Attack either way.
            var moveSuccess = ProcessManualOrder(ioTeamLeader, inMapLoc);

            _state = ManualOrderEnum.Attack;
        }
        else if (_state == ManualOrderEnum.Attack)
        {
            OrderManualMode(inMapLoc);
            _idlist.Clear();
            _state = ManualOrderEnum.None;
        }

        return true;
    }

    /// leader는 맨 처음 시전한 유닛(클릭해서 리스트에 넣었던 대상)
    void OrderManualMode(Vector2 inMapLoc)
    {
        var objmgr = IsoMapManager.m_ObjectLayer;

        List<IsoObject> llist = new List<IsoObject>();
        foreach(ulong id in _idlist)
        {
            IsoObject io = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(id);
            if(io == null)
            {
                continue;
            }
            if(io.m_AIO.IsDead())
            {
                continue;
            }
            llist.Add(io);
        }

        if(llist.Count == 0)
        {
            return;
        }


        // The order master is the first surviving id, which is the leader if it is still alive.
        IsoObject ioOrderMaster = llist[0];


        // The enemy is looked up through the master; when none is found, attackable stays null and
        // the units go to the tapped tile's center.
        IsoObject attackable = objmgr.GetAttackableOneEnemy(ioOrderMaster, inMapLoc);

        Vector3 targetInPixelCenter = objmgr.GetTilePixelIsoCenter(inMapLoc.x, inMapLoc.y);
        if (attackable != null)
        {
            bool isFreeCenterSuccess = false;
            FreeCellType tileType = FreeCellType.Free_Normal;
            // When there is an enemy, the destination becomes the free cell nearest to it,
            // searched from the master's tile toward the enemy's tile.
            targetInPixelCenter = objmgr.GetNearestFreeCellCenterFromIndexPos(tileType, attackable,
                ioOrderMaster.m_CurrentMapLocIndex.x, ioOrderMaster.m_CurrentMapLocIndex.y,
                attackable.m_CurrentMapLocIndex.x, attackable.m_CurrentMapLocIndex.y,
                ref isFreeCenterSuccess);
            if (!isFreeCenterSuccess)
            {
                // If no free cell is found, no unit is ordered; the caller still clears the list
                // and resets the state, so the whole order is dropped.
                return;
            }
        }

        foreach (IsoObject io in llist)
        {
            AIMan ai = io.m_AIO as AIMan;
            // The old target is reset before the new one is set, so nothing from an earlier order
            // carries over.
            ai.ResetAttackTarget();

            ai.SetAttackTarget(attackable, targetInPixelCenter);

            // The flag is set before the state change, so the new state already sees the unit as
            // manually ordered.
            ai.m_ManualOrder = true;
            ai.ChangeToManualOrderedState();
        }
    }

    /// <summary>
    /// First tap: the live ground units standing on the leader's tile join the order with it.
    /// True when the order has units.
    /// </summary>
    bool ProcessManualOrder(IsoObject ioTeamLeader, Vector2 inMapLoc)
    {
        var objmgr = IsoMapManager.m_ObjectLayer;
        int iloc = (int)(inMapLoc.x + inMapLoc.y * objmgr.TILE_COUNT.x);
        // Scans every object in the cell, including the leader, and keeps only the live ground
        // units.
        foreach (IsoObject io in objmgr.m_ObjectCell[iloc].GetList())
        {
            if (CheckMoveTypeAndLive(io))
            {
                AddManualOrderUnit(io);
            }
        }
        return _idlist.Count > 0;
    }

    bool CheckMoveTypeAndLive(IsoObject ioTimrLeader)
    {
        if(ioTimrLeader == null)
        {
            return false;
        }

        if(ioTimrLeader.m_AIO.IsDead())
        {
            return false;
        }

        if(ioTimrLeader.m_AIO.m_AIRecord.m_MoveTypeEnum != MOVETYPE.MT_GROUND)
        {
            return false;
        }

        return true;
    }

    void AddManualOrderUnit(IsoObject io)
    {
        // Keeps each id only once.
        if(_idlist.Contains(io.m_UniqueId))
        {
            return;
        }

        _idlist.Add(io.m_UniqueId);
    }
}
