namespace Jalledex
{
    using UnityEngine;

    /// <summary>
    /// One Lua source file stored as an asset in the "script" bundle.
    /// </summary>
    public class KScriptableObject : ScriptableObject
    {
        public byte[] content;
    }
}
