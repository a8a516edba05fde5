using System.IO;

namespace Jalledex
{
    /// <summary>
    /// Growing stream in memory, as KIOUtil.Zip returns it; ToArray gives its bytes.
    /// </summary>
    public class KMemoryOutputStream : MemoryStream
    {
    }
}
