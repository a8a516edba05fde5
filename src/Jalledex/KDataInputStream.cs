using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace Jalledex
{
    /// <summary>
    /// Reads what KDataOutputStream writes: big-endian int32 and float32, and UTF-8 strings
    /// prefixed by their byte count as an int32. Reading past the end throws EndOfStreamException.
    /// </summary>
    public class KDataInputStream
    {
        private Stream mStream;
        private byte[] mBuffer = new byte[4];

        public KDataInputStream(Stream stream)
        {
            mStream = stream;
        }

        public int ReadInt32()
        {
            mStream.ReadExactly(mBuffer, 0, 4);
            return BinaryPrimitives.ReadInt32BigEndian(mBuffer);
        }

        public float ReadFloat()
        {
            return BitConverter.Int32BitsToSingle(ReadInt32());
        }

        public string ReadUTF8String()
        {
            int length = ReadInt32();
            byte[] bytes = new byte[length];
            mStream.ReadExactly(bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
