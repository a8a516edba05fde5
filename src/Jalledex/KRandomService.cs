namespace Jalledex
{
    using System;

    /// <summary>
    /// IRandomService over System.Random; a seed gives the same numbers every run.
    /// </summary>
    public class KRandomService : IRandomService
    {
        private Random mRandom;

        public KRandomService()
        {
            mRandom = new Random();
        }

        public KRandomService(int seed)
        {
            mRandom = new Random(seed);
        }

        public float Range(float min, float max)
        {
            return min + (float)(mRandom.NextDouble() * (max - min));
        }
    }
}
