namespace Jalledex
{
    using UnityEngine;

    /// <summary>
    /// The game's time source, read from Unity's Time (scaled by Time.timeScale).
    /// </summary>
    public class KTime
    {
        public static float GetDeltaTime()
        {
            return Time.deltaTime;
        }

        public static float GetTimeScale()
        {
            return Time.timeScale;
        }

        /// <summary>
        /// 1 / timeScale, or 0 while time is stopped.
        /// </summary>
        public static float GetInvTimeScale()
        {
            return Time.timeScale > 0f ? 1f / Time.timeScale : 0f;
        }

        public static float GetFixedDeltaTime()
        {
            return Time.fixedDeltaTime;
        }

        public static int GetFrameCount()
        {
            return Time.frameCount;
        }

        public static float GetTime()
        {
            return Time.time;
        }

        public static float GetRealTime()
        {
            return Time.realtimeSinceStartup;
        }
    }
}
