namespace Jalledex
{
    using System.Collections.Generic;

    /// <summary>
    /// The parameters a child is added with (a random selector reads "weight"); Lua reads them as
    /// params.name.
    /// </summary>
    public class KBehaviorParameterCollection : Dictionary<string, object>
    {
        public float GetFloat(string key, float defaultValue)
        {
            object v;
            return TryGetValue(key, out v) && v != null ? KUtil.Obj2Float(v) : defaultValue;
        }
    }
}
