public enum UserReceiveSNSEnum
{
	/// <summary>
	/// Only member, value 0, so an unset setting reads as RECEIVE_ALLOW.
	/// </summary>
	RECEIVE_ALLOW,
}
