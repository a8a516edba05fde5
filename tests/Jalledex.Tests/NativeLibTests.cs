/*
 * Checks KNativeLib's native compression and file-reading calls: each returns a native pointer
 * plus a length through out parameters, and IntPtr2ByteAry copies that many bytes into a managed
 * array. Zlib output is proven by inflating it with the framework's ZLibStream, the second
 * compressor only by a fixed header and a smaller size, and file reads are checked plain, inflated
 * and missing.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

namespace Jalledex.Tests
{
	public class NativeLibTests
	{
		/// <summary>
		/// 408 bytes, almost all one repeated letter, so any working compressor must return fewer
		/// bytes than it was given.
		/// </summary>
		static readonly byte[] Text = Encoding.UTF8.GetBytes(new string('k', 400) + "jalledex");

		[Fact]
		public void CompressedBuffersInflateBack()
		{
			int len;
			byte[] zipped = KNativeLib.IntPtr2ByteAry(KNativeLib.zip_compress(Text, Text.Length, out len, 9), len);
			Assert.True(zipped.Length < Text.Length);
			using (var z = new ZLibStream(new MemoryStream(zipped), CompressionMode.Decompress))
			using (var plain = new MemoryStream())
			{
				z.CopyTo(plain);
				Assert.Equal(Text, plain.ToArray());
			}

			byte[] xz = KNativeLib.IntPtr2ByteAry(KNativeLib.lzma_compress(Text, Text.Length, out len, 6), len);
			// The first six bytes of the second compressor's output must match this fixed header.
			Assert.Equal(new byte[] { 0xFD, (byte)'7', (byte)'z', (byte)'X', (byte)'Z', 0 }, xz[..6]);
			Assert.True(xz.Length < Text.Length);
		}

		[Fact]
		public void FileAssetDataPlainAndUnzipped()
		{
			string dir = Directory.CreateTempSubdirectory().FullName;
			string plainPath = Path.Combine(dir, "plain.bytes"), zipPath = Path.Combine(dir, "zipped.bytes");
			File.WriteAllBytes(plainPath, Text);
			int len, originLen;
			File.WriteAllBytes(zipPath, KNativeLib.IntPtr2ByteAry(KNativeLib.zip_compress(Text, Text.Length, out len, 6), len));

			IntPtr data = KNativeLib.GetFileAssetData(plainPath, out len, out originLen, false);
			Assert.Equal(Text.Length, originLen);
			Assert.Equal(Text, KNativeLib.IntPtr2ByteAry(data, len));

			data = KNativeLib.GetFileAssetData(zipPath, out len, out originLen, true);
			// With the inflate flag set, len is the stored compressed size and originLen the
			// inflated one; the pointer holds originLen bytes.
			Assert.True(len < originLen);
			Assert.Equal(Text, KNativeLib.IntPtr2ByteAry(data, originLen));

			data = KNativeLib.GetFileAssetData(Path.Combine(dir, "missing"), out len, out originLen, false);
			Assert.Equal(IntPtr.Zero, data);
			Assert.Null(KNativeLib.IntPtr2ByteAry(data, len));
			// A zero pointer gives null whatever length is passed.
			Assert.Null(KNativeLib.IntPtr2ByteAry(IntPtr.Zero, 5));
		}
	}
}
