public enum UICamFindTypeEnum
{
	/// <summary>
	/// Only member, value 0; default(UICamFindTypeEnum) gives UICamFindTypeEnum_Top.
	/// </summary>
	UICamFindTypeEnum_Top,
}
