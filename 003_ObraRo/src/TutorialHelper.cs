/*
 * Maps a tutorial type to a one-bit mask at bit type minus one, so type 3 gives 0x4.
 */
using UnityEngine;

public class TutorialHelper
{
    public static bool IsCurrentTutorial(TutorialTypeEnum kType)
    {
        return 0 < ((ulong)0xFFFFFFL & (ulong)(1 << ((int)kType - 1)));
    }

    public static ulong GetTutorialOpMask(TutorialTypeEnum kType)
    {
        return (ulong)(1 << ((int)kType - 1));
    }
}
