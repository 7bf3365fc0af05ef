public enum SoundMaterialEnum
{
	/// <summary>
	/// NONE is 0 and the default; others number up in order.
	/// </summary>
	NONE,
	SWORD,
	MAGIC,
	TARGET,
	SELF,
}
