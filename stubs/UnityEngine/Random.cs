// Stand-in for UnityEngine.Random: the engine's random numbers (members the game uses), from one generator.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random Generator = new System.Random();

        // A float between min and max, both inclusive.
        public static float Range(float min, float max)
        {
            float fraction = Generator.Next(0, (1 << 24) + 1) / (float)(1 << 24);
            return min + (max - min) * fraction;
        }

        // An int from min (inclusive) to max (exclusive); min when they are equal. With max < min: from max (exclusive) to min (inclusive).
        public static int Range(int min, int max)
        {
            if (min < max)
                return Generator.Next(min, max);
            if (min > max)
                return min - Generator.Next(0, min - max);
            return min;
        }
    }
}
