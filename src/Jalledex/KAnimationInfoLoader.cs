using System.Collections;
using LuaInterface;

namespace Jalledex
{
    /// <summary>
    /// Preloads animated prefabs (characters, effects) into KResourcePool ahead of play, so the
    /// first fetch of each costs nothing. The table lists their paths: t[1], t[2], ...
    /// </summary>
    public class KAnimationInfoLoader
    {
        public static void LoadAnimationInfo(LuaTable t)
        {
            IEnumerator loading = DoLoadAnimationInfo(t);
            while (loading.MoveNext())
            {
            }
        }

        /// <summary>
        /// The same, one path per step, for a coroutine behind a loading screen.
        /// </summary>
        public static IEnumerator DoLoadAnimationInfo(LuaTable t)
        {
            foreach (object path in KUtil.Table2List(t))
            {
                if (KResourcePool.AddResource(path.ToString()) == null)
                {
                    KDebugHelp.Warning("Load animation info failed: {0}", path);
                }
                yield return null;
            }
        }
    }
}
