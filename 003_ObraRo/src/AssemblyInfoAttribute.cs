using System;

/// <summary>
/// Internal, with no AttributeUsage: fits any target, at most once each.
/// </summary>
class AssemblyInfoAttribute : Attribute
{
	public AssemblyInfoAttribute (string str)
	{
	}
}
