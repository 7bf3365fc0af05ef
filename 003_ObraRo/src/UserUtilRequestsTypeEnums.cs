public enum UserUtilRequestsTypeEnums
{
	/// <summary>
	/// Only member, value 0; an unset request type gives SCROLL_GET_FENCE.
	/// </summary>
	SCROLL_GET_FENCE,
}
