/*
 * Load empties the shared Values first, so a missing file (LoadBytes returning null) leaves it
 * empty rather than stale.
 */
namespace Jalledex
{
    using System.Collections.Generic;

    /// <summary>
    /// The game's configuration: "key=value" lines of GameConfig.txt in the streaming assets.
    /// </summary>
    public class KGameConfig
    {
        public static Dictionary<string, string> Values = new Dictionary<string, string>();

        public static void Load()
        {
            Values.Clear();
            byte[] bytes = KAssertManager.LoadBytes("GameConfig", false, ".txt");
            if (bytes == null)
            {
                return;
            }
            foreach (string line in System.Text.Encoding.UTF8.GetString(bytes).Split('\n'))
            {
                int eq = line.IndexOf('=');
                // Each line splits at its first '=', so values may hold '='. Lines without '=', or
                // starting with it, are skipped. A later duplicate key wins, and Trim drops a
                // trailing '\r'.
                if (eq > 0)
                {
                    Values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }
    }
}
