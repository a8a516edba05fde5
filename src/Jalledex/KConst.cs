namespace Jalledex
{
    public class KConst
    {
        /// <summary>
        /// Map node types. Bit flags, so a map load can filter several types with one mask
        /// (KSceneLoader.LoadScene's fliter).
        /// </summary>
        public enum SceneObjType
        {
            kTypeAction = 1 << 0,
            kTypeTriggerArea = 1 << 1,
        }
    }
}
