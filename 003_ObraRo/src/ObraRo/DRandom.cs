using UnityEngine;

namespace ObraRo
{
    public class DRandom
    {
        public static DRandom Instance = new DRandom();

        public int RandomInt(int fromNum, int toNum)
        {
            int num = UnityEngine.Random.Range(fromNum, toNum+1);
            return num;
        }
        public float RandomFloat(float fromNum, float toNum)
        {
            float num = UnityEngine.Random.Range(fromNum, toNum);
            return num;
        }
    }
}
