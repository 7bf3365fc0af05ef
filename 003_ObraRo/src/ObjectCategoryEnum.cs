public enum ObjectCategoryEnum
{
	/// <summary>
	/// Only member, value 0; an unset category gives ObjBuilding_Army_Camp.
	/// </summary>
	ObjBuilding_Army_Camp,
}
