using System.IO;

namespace Jalledex
{
    /// <summary>
    /// Read-only stream over bytes held in memory, as KIOUtil.Unzip returns them.
    /// </summary>
    public class KMemoryInputStream : MemoryStream
    {
        public KMemoryInputStream(byte[] data)
            : base(data, false)
        {
        }
    }
}
