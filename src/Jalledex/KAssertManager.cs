namespace Jalledex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using UnityEngine;

    /// <summary>
    /// Asset access: resources through Resources.Load, raw bundle bytes from
    /// Application.streamingAssetsPath through the native reader, the bundle dependency list and the
    /// CSV tables found there.
    /// </summary>
    public class KAssertManager
    {
        private static Dictionary<string, string[]> mDependencies = new Dictionary<string, string[]>();
        private static Dictionary<string, List<string[]>> mTables = new Dictionary<string, List<string[]>>();

        public static void Initialize()
        {
            mDependencies.Clear();
            mTables.Clear();
        }

        /// <summary>
        /// Reads every *.csv under streamingAssetsPath into rows of comma-separated cells, keyed by
        /// file name without extension.
        /// </summary>
        public static void LoadCSV()
        {
            string dir = Application.streamingAssetsPath;
            if (!Directory.Exists(dir))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(dir, "*.csv"))
            {
                List<string[]> rows = new List<string[]>();
                foreach (string line in File.ReadAllLines(file))
                {
                    rows.Add(line.Split(','));
                }
                mTables[Path.GetFileNameWithoutExtension(file)] = rows;
            }
        }

        /// <summary>
        /// Reads the dependency list "&lt;name&gt;.txt": one "bundle:dep1,dep2" line per bundle.
        /// </summary>
        public static void ReloadDepdency(string name)
        {
            mDependencies.Clear();
            byte[] bytes = LoadBytes(name, false, ".txt");
            if (bytes == null)
            {
                return;
            }
            foreach (string line in System.Text.Encoding.UTF8.GetString(bytes).Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    mDependencies[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        public static void Final()
        {
            mDependencies.Clear();
            mTables.Clear();
        }

        /// <summary>
        /// Resources.Load(path), null when missing.
        /// </summary>
        public static UnityEngine.Object LoadResource(string path)
        {
            return Resources.Load(path);
        }

        /// <summary>
        /// The bytes of "&lt;streamingAssetsPath&gt;/&lt;path&gt;&lt;ext&gt;", inflated when unzip is set; null
        /// when the file is missing or cannot be inflated.
        /// </summary>
        public static byte[] LoadBytes(string path, bool unzip, string ext)
        {
            string fullPath = Path.Combine(Application.streamingAssetsPath, path + ext);
            int len, originLen;
            IntPtr data = KNativeLib.GetFileAssetData(fullPath, out len, out originLen, unzip);
            if (data == IntPtr.Zero)
            {
                return null;
            }
            if (originLen <= 0)
            {
                KNativeLib.FreeArray(data);
                return new byte[0];
            }
            return KNativeLib.IntPtr2ByteAry(data, originLen);
        }
    }
}
