/// <summary>
/// Result byte of a register reply; the reply has the login packet's layout, so the values follow
/// LoginResult.
/// </summary>
public enum RegisterResult
{
	Succeed = 1,
	Failed = 2,
	BeNewbie = 3,
}
