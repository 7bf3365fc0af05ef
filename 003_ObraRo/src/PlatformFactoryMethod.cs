/*
 * Builds a platform object: every call returns a new BasePlatform, whatever platform type or
 * manager is passed.
 */
using UnityEngine;

public class PlatformFactoryMethod
{
	public static IBasePlatform Gen(PlatformManager.PlatformTypeEnum platformType, PlatformManager manager)
	{
		return new BasePlatform();
	}
}
