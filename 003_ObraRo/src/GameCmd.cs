/// <summary>
/// Commands a unit records for replay (AIMan); they are played back through StateCommand.DoAction,
/// so each is the StateCommandEnum kind it replays as. SET_COMPLETE ends a recorded move: the unit
/// goes idle.
/// </summary>
public enum GameCmd
{
	SET_COMPLETE = (int)StateCommandEnum.Idle,
	MOVE_TILE = (int)StateCommandEnum.Move,
	MOVE_ON_WALL = (int)StateCommandEnum.MoveOnWall,
	MOVE_FLY = (int)StateCommandEnum.Fly,
}
