using System;

/// <summary>
/// A 128-bit unique id (wraps System.Guid). A value type, so an unset field equals Empty; the
/// iso prefab tables key their definitions by it.
/// </summary>
public struct MyGuid
{
	private Guid m_Value;

	public static readonly MyGuid Empty = new MyGuid(Guid.Empty);

	public MyGuid(Guid value)
	{
		m_Value = value;
	}

	public MyGuid(string value)
	{
		m_Value = new Guid(value);
	}

	public static MyGuid NewGuid()
	{
		return new MyGuid(Guid.NewGuid());
	}

	public static MyGuid getGuid()
	{
		return NewGuid();
	}

	public static MyGuid GetNextGuid()
	{
		return NewGuid();
	}

	public static bool IsEqual(MyGuid a, MyGuid b)
	{
		return a.m_Value == b.m_Value;
	}

	public static bool AreEqual(MyGuid a, MyGuid b)
	{
		return IsEqual(a, b);
	}

	public static bool fif(MyGuid a, MyGuid b)
	{
		return IsEqual(a, b);
	}

	public byte[] ToByteArray()
	{
		return m_Value.ToByteArray();
	}

	/// <summary>
	/// Splits the 16 bytes into two numbers: bytes 0-7 give high, bytes 8-15 give low.
	/// </summary>
	public void getIds(out ulong high, out ulong low)
	{
		byte[] bytes = m_Value.ToByteArray();
		high = BitConverter.ToUInt64(bytes, 0);
		low = BitConverter.ToUInt64(bytes, 8);
	}

	public override string ToString()
	{
		return m_Value.ToString();
	}

	public override bool Equals(object obj)
	{
		return obj is MyGuid && IsEqual(this, (MyGuid)obj);
	}

	public override int GetHashCode()
	{
		return m_Value.GetHashCode();
	}

	public static bool operator ==(MyGuid a, MyGuid b)
	{
		return IsEqual(a, b);
	}

	public static bool operator !=(MyGuid a, MyGuid b)
	{
		return !IsEqual(a, b);
	}
}
