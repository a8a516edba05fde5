using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace Jalledex
{
    /// <summary>
    /// Writes the format KDataInputStream reads: big-endian int32 and float32, and UTF-8 strings
    /// prefixed by their byte count as an int32 (null is written as "").
    /// </summary>
    public class KDataOutputStream
    {
        private Stream mStream;
        private byte[] mBuffer = new byte[4];

        public KDataOutputStream(Stream stream)
        {
            mStream = stream;
        }

        public void WriteInt32(int value)
        {
            BinaryPrimitives.WriteInt32BigEndian(mBuffer, value);
            mStream.Write(mBuffer, 0, 4);
        }

        public void WriteFloat(float value)
        {
            WriteInt32(BitConverter.SingleToInt32Bits(value));
        }

        public void WriteUTF8String(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            WriteInt32(bytes.Length);
            mStream.Write(bytes, 0, bytes.Length);
        }
    }
}
