/*
 * Replays one recorded command by dispatching on its type to a handler that acts on the matching
 * map object. DoAction stores the command in a static field and each handler reads it from there,
 * so a handler only sees the right command when reached through DoAction. Most handlers look the
 * acting unit up by its id, give it the command and switch it into the matching simulated state.
 * BornSiege instead spawns a new unit from the command. A command whose unit is no longer on the
 * map is dropped without error, and an unknown command type throws.
 */
using GameProtocol;
using UnityEngine;

public partial class StateCommand
{
  /// <summary>
  /// Set by DoAction just before a handler runs and left in place afterwards; every handler reads
  /// it here instead of taking a parameter.
  /// </summary>
  private static __n14c85afd45ee6028313acea4 m_tempCommand;

  // One recorded command (what a unit did), as AISkillMan records a skill for the replay.
  public uint m_CommandType;       // PLAYERPLAY_COMMAND
  public uint m_ParentUniqueId;    // the unit that acts
  public uint m_TargetUniqueId;    // its target
  public uint m_MediumParm;        // e.g. the skill index
  public uint m_LargeParm;         // e.g. the map cell, packed by MakeShiftIntFromVector3

  /// <summary>
  /// The command's __ndbc1b4c900ffe48d575b5da5 field is read as a StateCommandEnum. A value with no
  /// matching case throws instead of being skipped.
  /// </summary>
  public static void DoAction(__n14c85afd45ee6028313acea4 replayData)
  {
    StateCommand.m_tempCommand = replayData;
    switch ((StateCommandEnum) replayData.__ndbc1b4c900ffe48d575b5da5)
    {
      case StateCommandEnum.BornSiege:
        StateCommand.BornSiegeStateCommand_DoAction();
        break;
      case StateCommandEnum.Move:
        StateCommand.SimMoveState_DoAction();
        break;
      case StateCommandEnum.ShortAttack:
        StateCommand.SimShortAttackState_DoAction();
        break;
      case StateCommandEnum.TowerAttack:
        StateCommand.SimTowerAttackState_DoAction();
        break;
      case StateCommandEnum.Dead:
        StateCommand.SimDeadState_DoAction();
        break;
      case StateCommandEnum.RotateTurret:
        StateCommand.SimRotateTurretState_DoAction();
        break;
      case StateCommandEnum.LongAttack:
        StateCommand.SimLongAttackState_DoAction();
        break;
      case StateCommandEnum.Fly:
        StateCommand.SimFlyState_DoAction();
        break;
      case StateCommandEnum.MineBombExplode:
        StateCommand.MineBombExplodeState_DoAction();
        break;
      case StateCommandEnum.SkillExecute:
        StateCommand.SimSkillExecuteState_DoAction();
        break;
      case StateCommandEnum.TowerSkillExecute:
        StateCommand.SimTowerSkillExecuteState_DoAction();
        break;
      case StateCommandEnum.ReturnToBase:
        StateCommand.SimReturnToBaseStateCommand_DoAction();
        break;
      case StateCommandEnum.GoOut:
        StateCommand.SimGoOutStateCommand_DoAction();
        break;
      case StateCommandEnum.DisableSkill:
        StateCommand.SimDisableSkillState_DoAction();
        break;
      case StateCommandEnum.Idle:
        StateCommand.SimIdleStateCommand_DoAction();
        break;
      case StateCommandEnum.MoveOnWall:
        StateCommand.MoveOnWallStateCommand_DoAction();
        break;
      default:
        throw new System.Exception();
    }
  }

  /// <summary>
  /// Creates a unit in the replay instead of driving an existing one. Make2IntFromShiftInt splits
  /// the command's __ne52d9c508c502347344d8c07 value into an object type and an index, and the
  /// index goes both to SpawnObject and to LevelUp. The unit is spawned with the command's
  /// __n051e035252be9931151b6eb5 value as its id, so later commands carrying that id find it. Its
  /// relation is derived from the same id.
  /// </summary>
  public static void BornSiegeStateCommand_DoAction()
  {
    int type;
    int index;
    IsoMapManager.m_ObjectLayer.Make2IntFromShiftInt(StateCommand.m_tempCommand.__ne52d9c508c502347344d8c07, out type, out index);
    IsoDefObjectSet objectSet = IsoMapManager.m_ObjectLayer.GetObjectSet();
    GameObject gameObject = objectSet.GetPrefab((ObjectTypeEnum) type);
    IsoObject component = gameObject.GetComponent<IsoObject>();
    // The command's cell index is turned into the map position where the object is spawned.
    Vector2 centerVectorFromCellIndex = IsoMapManager.m_ObjectLayer.GetVector2FromCellIndex(StateCommand.m_tempCommand.__ne77b9a9ae9e30b0dbdb6f510);
    IsoObject isoObject = (IsoObject) null;
    bool removeOldBody = false;
    Relation newRelation = GenerateID.GetRelationOfExistentationID(StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    // A failed spawn is handled as fatal through MustQuitGame.
    if (!IsoMapManager.m_ObjectLayer.SpawnObject(component.gameObject, centerVectorFromCellIndex, out isoObject, StateCommand.m_tempCommand.__n051e035252be9931151b6eb5, newRelation, index, removeOldBody))
      MyGameManager.MustQuitGame("replay spawn error");
    isoObject.m_AIO.LevelUp(index);
    AIMan aiMan = isoObject.m_AIO as AIMan;
    // Only AIMan units record a born location: the map cell the object occupies right after
    // spawning.
    if ((Object) aiMan != (Object) null)
      aiMan.m_BornLoc = isoObject.m_CurrentMapLocIndex;
    // A new unit starts idle until a later command for its id changes its state.
    isoObject.m_AIO.SetReplayIdle();
  }

  /// <summary>
  /// Looks the unit up by the command's id and ignores the command if no such object is on the map.
  /// The command is stored on the unit before the state change, so it is already in place when the
  /// simulated state is entered.
  /// </summary>
  public static void SimMoveState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimMoveState();
  }

  /// <summary>
  /// Same lookup and hand-over as SimMoveState_DoAction, ending in the return-to-base state.
  /// </summary>
  public static void SimReturnToBaseStateCommand_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimReturnToBase();
  }

  /// <summary>
  /// Same lookup and hand-over as SimMoveState_DoAction, ending in the short attack state.
  /// </summary>
  public static void SimShortAttackState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimShortAttackState();
  }

  /// <summary>
  /// Same lookup and hand-over, ending in the simulated dead state.
  /// </summary>
  public static void SimDeadState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimDeadState();
  }

  public static void SimRotateTurretState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimRotateTurretState();
  }

  /// <summary>
  /// Same lookup and hand-over, ending in the tower attack state.
  /// </summary>
  public static void SimTowerAttackState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimTowerAttackState();
  }

  public static void SimLongAttackState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimLongAttackState();
  }

  /// <summary>
  /// After handing over the command it calls SetReplayIdle, the same call a newly spawned unit ends
  /// with in BornSiegeStateCommand_DoAction.
  /// </summary>
  public static void SimIdleStateCommand_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.SetReplayIdle();
  }

  public static void SimFlyState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimFlyState();
  }

  /// <summary>
  /// Same lookup and hand-over, ending in the move-on-wall state.
  /// </summary>
  public static void MoveOnWallStateCommand_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimMoveOnWallState();
  }

  /// <summary>
  /// Unlike the other lookup handlers, this one does not store the command on the unit; the id is
  /// used only to find the object that enters the explode state.
  /// </summary>
  public static void MineBombExplodeState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.ChangeToMineBombExplodeState();
  }

  public static void SimTowerSkillExecuteState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimTowerSkillExecuteState();
  }

  public static void SimSkillExecuteState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    objectByOid.m_AIO.m_TempStateCommand = StateCommand.m_tempCommand;
    objectByOid.m_AIO.ChangeToSimSkillExecuteState();
  }

  /// <summary>
  /// Also leaves the command off the unit: the unit it finds is passed to
  /// AbnormalManager.DoDisableState instead of switching state itself.
  /// </summary>
  public static void SimDisableSkillState_DoAction()
  {
    IsoObject objectByOid = IsoMapManager.instance.m_IsoObjectManager.GetIsoObject((ulong) StateCommand.m_tempCommand.__n051e035252be9931151b6eb5);
    if ((Object) objectByOid == (Object) null)
      return;
    AbnormalManager.instance.DoDisableState(objectByOid.m_AIO, true, true);
  }

  public static void SimGoOutStateCommand_DoAction()
  {
  }
}
