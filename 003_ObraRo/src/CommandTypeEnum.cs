/// <summary>
/// Only member, value 0, so default(CommandTypeEnum) gives DoSkill.
/// </summary>
public enum CommandTypeEnum
{
	DoSkill,
}
