public enum DamageOrHealTypeEnum
{
	/// <summary>
	/// Only member, value 0, so an unset field gives GOODPOINT.
	/// </summary>
	GOODPOINT,
}
