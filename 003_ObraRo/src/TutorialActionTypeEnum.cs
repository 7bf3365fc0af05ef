public enum TutorialActionTypeEnum
{
	/// <summary>
	/// NONE is 0 and the default; inserting a member renumbers later ones.
	/// </summary>
	NONE,
	TALK,
	MOVE,
	TOUCH,
	RUN_UNIT,
	RUN_BUILDING,
	RUN_CASTLE,
}
