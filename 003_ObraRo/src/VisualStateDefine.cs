public enum VisualStateDefine
{
	/// <summary>
	/// Only member, value 0, so default(VisualStateDefine) gives DEF_ATTACK_SHORT1.
	/// </summary>
	DEF_ATTACK_SHORT1,
}
