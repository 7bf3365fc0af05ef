/// <summary>
/// Codes number from 0 in order; adding one in between renumbers later codes.
/// </summary>
public enum ErrCode
{
	ERR_CharAlreadyDuplicateLogin,
	ERR_BACK_TO_MAIN,
}
