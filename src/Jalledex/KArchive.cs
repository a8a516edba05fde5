using System.Collections;
using System.IO;
using UnityEngine;
using XUPorterJSON;

namespace Jalledex
{
    /// <summary>
    /// Key/value save data: values (numbers, strings, bools) and nested tables from NewTable, kept
    /// as JSON in a file named after the archive under Application.persistentDataPath. Numbers
    /// come back from a load as double.
    /// </summary>
    public class KArchive
    {
        private Hashtable mData = new Hashtable();

        public object Get(string key)
        {
            return Get(mData, key);
        }

        public object Get(Hashtable table, string key)
        {
            return table[key];
        }

        public Hashtable NewTable()
        {
            return new Hashtable();
        }

        public void Set(string key, object value)
        {
            Set(mData, key, value);
        }

        /// <summary>
        /// Setting nil removes the key.
        /// </summary>
        public void Set(Hashtable table, string key, object value)
        {
            if (value == null)
                table.Remove(key);
            else
                table[key] = value;
        }

        /// <summary>
        /// Replaces the contents with the saved archive and returns its JSON text, or returns null
        /// (contents unchanged) when there is no readable archive of that name.
        /// </summary>
        public string Load(string name)
        {
            string path = PathOf(name);
            if (!File.Exists(path))
                return null;
            string json = File.ReadAllText(path);
            Hashtable data = json.hashtableFromJson();
            if (data == null)
                return null;
            mData = data;
            return json;
        }

        /// <summary>
        /// Writes the archive and returns the JSON text written.
        /// </summary>
        public string Save(string name)
        {
            string path = PathOf(name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string json = mData.toJson();
            File.WriteAllText(path, json);
            return json;
        }

        private static string PathOf(string name)
        {
            return Path.Combine(Application.persistentDataPath, name + ".json");
        }
    }
}
