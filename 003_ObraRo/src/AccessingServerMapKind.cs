/// <summary>
/// Only member, value 0; an unset field of this type holds it.
/// </summary>
public enum AccessingServerMapKind
{
	Server_Map,
}
