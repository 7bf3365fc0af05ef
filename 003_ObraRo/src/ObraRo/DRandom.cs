/*
 * Shared wrapper over UnityEngine.Random that offers several instance and method names, all of
 * which end in the two Range methods.
 */
using UnityEngine;

namespace ObraRo
{
    public class DRandom
    {
        public static DRandom Instance = new DRandom();
        // The other names callers use for the instance and for Range.
        public static DRandom instance { get { return Instance; } }
        public static DRandom inst { get { return Instance; } }
        public static DRandom dpf { get { return Instance; } }
        public int Next(int fromNum, int toNum) { return Range(fromNum, toNum); }
        public float Next(float fromNum, float toNum) { return Range(fromNum, toNum); }
        public int dpg(int fromNum, int toNum) { return Range(fromNum, toNum); }
        public float dpg(float fromNum, float toNum) { return Range(fromNum, toNum); }
        public int Random(int fromNum, int toNum) { return Range(fromNum, toNum); }
        public int RandomInt(int fromNum, int toNum) { return Range(fromNum, toNum); }

        public int Range(int fromNum, int toNum)
        {
            // Unity's integer Range excludes its maximum, so adding 1 makes toNum reachable:
            // Range(1, 6) returns 1 to 6. In an unchecked context, a toNum of int.MaxValue wraps
            // to int.MinValue.
            int num = UnityEngine.Random.Range(fromNum, toNum+1);
            return num;
        }
        public float Range(float fromNum, float toNum)
        {
            // Unity's float overload includes both ends, so no adjustment is made.
            float num = UnityEngine.Random.Range(fromNum, toNum);
            return num;
        }
    }
}
