public enum PveEditModeEnum
{
	/// <summary>
	/// Values count from 0 in order, so the default is PVE_EDIT_MODE_NONE.
	/// </summary>
	PVE_EDIT_MODE_NONE,
	Play,
	PVE_EDIT_MODE_EDIT,
}
