public enum HIVE_SERVICE_TYPE
{
	/// <summary>
	/// Only member, value 0, so an unset field holds NONE.
	/// </summary>
	NONE,
}
