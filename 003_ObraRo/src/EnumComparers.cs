/*
 * Equality comparers for three enums: two values are equal when == holds, and the hash is the
 * enum's integer value, so members sharing a value match. Each class exposes one shared Instance
 * for use as a dictionary or set comparer.
 */
using System.Collections.Generic;

internal sealed class ObjectClassTypeEnumComparer : IEqualityComparer<ObjectClassTypeEnum>
{
	public static readonly ObjectClassTypeEnumComparer Instance = new ObjectClassTypeEnumComparer();

	public bool Equals(ObjectClassTypeEnum x, ObjectClassTypeEnum y)
	{
		return x == y;
	}

	public int GetHashCode(ObjectClassTypeEnum obj)
	{
		return (int)obj;
	}
}

internal sealed class ObjectTypeEnumComparer : IEqualityComparer<ObjectTypeEnum>
{
	public static readonly ObjectTypeEnumComparer Instance = new ObjectTypeEnumComparer();

	public bool Equals(ObjectTypeEnum x, ObjectTypeEnum y)
	{
		return x == y;
	}

	public int GetHashCode(ObjectTypeEnum obj)
	{
		return (int)obj;
	}
}

internal sealed class ObjectGroupEnumComparer : IEqualityComparer<ObjectGroupEnum>
{
	public static readonly ObjectGroupEnumComparer Instance = new ObjectGroupEnumComparer();

	public bool Equals(ObjectGroupEnum x, ObjectGroupEnum y)
	{
		return x == y;
	}

	public int GetHashCode(ObjectGroupEnum obj)
	{
		return (int)obj;
	}
}
