namespace Jalledex
{
    using System;

    /// <summary>
    /// Raised for Lua errors met while running a chunk from C#.
    /// </summary>
    public class KExceitpion : Exception
    {
        public KExceitpion(string message) : base(message)
        {
        }
    }
}
