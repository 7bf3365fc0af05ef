public enum RaceTypeEnum
{
	/// <summary>
	/// Only member, value 0, so default(RaceTypeEnum) gives RT_HUMAN.
	/// </summary>
	RT_HUMAN,
}
