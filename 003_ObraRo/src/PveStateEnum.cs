public enum PveStateEnum
{
	/// <summary>
	/// PVE_STATE_CANT_OPEN is 0, the default; CANT_PLAY is 1.
	/// </summary>
	PVE_STATE_CANT_OPEN,
	PVE_STATE_CANT_PLAY,
}
