/// <summary>
/// Values count up from 0 in declaration order, so default is NONE.
/// </summary>
public enum AIStateEnum
{
	NONE,
	KILLED,
	PLAY_DEATHANIMATION,
}
