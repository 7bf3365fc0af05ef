/// <summary>
/// Reads a 32-bit id the server sends as a signed int as the unsigned number it stands for.
/// </summary>
public static class IntConverter
{
	public static ulong ToUlong(int value)
	{
		return (ulong)(uint)value;
	}
}
