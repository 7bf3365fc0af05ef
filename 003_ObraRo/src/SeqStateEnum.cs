public enum SeqStateEnum
{
	/// <summary>
	/// Values count from 0 in order, so a new sequence starts at NONE.
	/// </summary>
	NONE,
	READY,
	RUNNING,
	COMPLETE,
}
