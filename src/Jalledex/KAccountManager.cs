namespace Jalledex
{
    using UnityEngine;

    /// <summary>
    /// Owns the account plugin: one GameObject named after the plugin class, kept across levels.
    /// </summary>
    public class KAccountManager
    {
        private static KAccoutPlugin mPlugin;

        public static KAccoutPlugin CreateAccountPlugin()
        {
            if (mPlugin == null)
            {
                string className = KSystemUtil.GetPluginClassName();
                GameObject go = new GameObject(className);
                Object.DontDestroyOnLoad(go);
                mPlugin = (KAccoutPlugin)go.AddComponent(className);
            }
            return mPlugin;
        }

        /// <summary>
        /// The plugin, or null before CreateAccountPlugin (or after its object is gone).
        /// </summary>
        public static KAccoutPlugin GetAccountPlugin()
        {
            return mPlugin == null ? null : mPlugin;
        }
    }
}
