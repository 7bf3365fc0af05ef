public enum GameCmd
{
	SET_COMPLETE,
	MOVE_TILE,
	MOVE_ON_WALL,
	MOVE_FLY,
}
