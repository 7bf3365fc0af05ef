/// <summary>
/// Only member, value 0; an unset authority reads as Leader.
/// </summary>
public enum ClanOfficialAuthority
{
	Leader,
}
