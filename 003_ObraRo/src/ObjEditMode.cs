public enum ObjEditMode
{
	/// <summary>
	/// Only member, value 0, so an unset mode reads as Create.
	/// </summary>
	Create,
}
