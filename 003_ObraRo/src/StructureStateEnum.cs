public enum StructureStateEnum
{
	/// <summary>
	/// Only member, value 0, so an unset structure state is NONE.
	/// </summary>
	NONE,
}
