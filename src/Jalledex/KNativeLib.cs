/*
 * Declares entry points of a native library called through P/Invoke with the C calling convention,
 * for reading asset data and for compressing byte arrays. These functions return unmanaged buffers
 * as IntPtr and report the byte count through an out parameter. IntPtr2ByteAry turns such a buffer
 * into a managed array.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalledex
{
	public class KNativeLib
	{
		private const string NativeDLL = "kolanative";

		[DllImport(NativeDLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr JNI_getAssetData(string path, out int len, out int originLen, bool unzip);

		[DllImport(NativeDLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern void JNI_FreeAssetData(IntPtr data);

		[DllImport(NativeDLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr lzma_compress(byte[] input, int input_len, out int output_len, int compressLv);

		[DllImport(NativeDLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr zip_compress(byte[] input, int input_len, out int output_len, int compressLv);

		[DllImport(NativeDLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern void FreeArray(IntPtr data);

        [DllImport(NativeDLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetFileAssetData(string path, out int len, out int originLen, bool unzip);

        #region Other Method
        public static byte[] IntPtr2ByteAry(IntPtr ptr, int length)
		{
			// Copies length bytes into a new managed array and then calls FreeArray, so ptr must
			// not be used or freed again afterwards. For a non-positive length or a zero pointer
			// it returns null without calling FreeArray.
			if (length <= 0 || ptr == IntPtr.Zero)
				return null;
			byte[] array = new byte[length];
			Marshal.Copy(ptr, array, 0, length);
			FreeArray(ptr);
			return array;
		}
		#endregion

	}
}
