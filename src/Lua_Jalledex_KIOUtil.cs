/*
 * Exposes the static file, folder, stream and compression helpers of Jalledex.KIOUtil to Lua
 * scripts. Each wrapper reads its arguments by position from stack slot 1 upward, forwards them
 * unchanged to the matching static method, and pushes one result when that method returns a value
 * or nothing when it is void. The binding does no range or null checks of its own, so any failure
 * inside the helpers surfaces to the script only through the catch blocks. reg must open the type
 * table, add all twelve static members, and only then close it with createTypeMetatable.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Lua binding for Jalledex.KIOUtil; every entry point returns the number of values it pushed, and any
/// exception becomes a Lua error so native code never unwinds through the Lua stack.
/// </summary>
public class Lua_Jalledex_KIOUtil : LuaObject
{
	public Lua_Jalledex_KIOUtil()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			// The constructor is the only entry point that creates an instance; every other member
			// of this binding is static and ignores any receiver.
			Jalledex.KIOUtil o = new Jalledex.KIOUtil();
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			// luaL_error raises a Lua error and does not return normally, so the return
			// after it is only there to satisfy the compiler.
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int ExtractZipFile_s(IntPtr l)
	{
		try
		{
			string zipFile;
			LuaObject.checkType(l, 1, out zipFile);
			string folderPath;
			LuaObject.checkType(l, 2, out folderPath);
			string zipPassword;
			LuaObject.checkType(l, 3, out zipPassword);
			Jalledex.KIOUtil.ExtractProgressListener progressListener;
			// Slots 4 and 5 are converted from Lua functions into the two listener delegates, so a
			// script passes plain functions for progress and failure reporting.
			LuaDelegation.checkDelegate(l, 4, out progressListener);
			Jalledex.KIOUtil.ExtractFailedListener failedListener;
			LuaDelegation.checkDelegate(l, 5, out failedListener);
			// The enumerator is pushed without being advanced, so any work done while it is
			// stepped is left to the Lua caller that drives it.
			System.Collections.IEnumerator o = Jalledex.KIOUtil.ExtractZipFile(zipFile, folderPath, zipPassword, progressListener, failedListener);
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StreamWriteDict_s(IntPtr l)
	{
		try
		{
			Jalledex.KDataOutputStream outStream;
			LuaObject.checkType<Jalledex.KDataOutputStream>(l, 1, out outStream);
			Dictionary<string, string> dict;
			// Nothing is pushed back, so the script gets no count or status from the write; a
			// failed write appears only as a raised Lua error.
			LuaObject.checkType<Dictionary<string, string>>(l, 2, out dict);
			Jalledex.KIOUtil.StreamWriteDict(outStream, dict);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StreamReadDict_s(IntPtr l)
	{
		try
		{
			Jalledex.KDataInputStream inStream;
			LuaObject.checkType<Jalledex.KDataInputStream>(l, 1, out inStream);
			Dictionary<string, string> outDict;
			LuaObject.checkType<Dictionary<string, string>>(l, 2, out outDict);
			// Nothing is pushed, so whatever this call produces can reach Lua only through the
			// dictionary object the caller passed in slot 2, which must therefore already exist.
			Jalledex.KIOUtil.StreamReadDict(inStream, outDict);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Zip_s(IntPtr l)
	{
		try
		{
			byte[] data;
			LuaObject.checkType<byte[]>(l, 1, out data);
			int offset;
			// Offset and length select a sub-range of data, for example offset 4 and length 10 for
			// bytes 4 through 13; any out-of-range value is left for Zip to reject.
			LuaObject.checkType(l, 2, out offset);
			int length;
			LuaObject.checkType(l, 3, out length);
			Jalledex.KMemoryOutputStream o = Jalledex.KIOUtil.Zip(data, offset, length);
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Unzip_s(IntPtr l)
	{
		try
		{
			byte[] data;
			LuaObject.checkType<byte[]>(l, 1, out data);
			int offset;
			LuaObject.checkType(l, 2, out offset);
			int length;
			LuaObject.checkType(l, 3, out length);
			// Unzip mirrors Zip with the same three arguments but returns an input stream, which
			// is pushed as a single Lua value.
			Jalledex.KMemoryInputStream o = Jalledex.KIOUtil.Unzip(data, offset, length);
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DeleteFolder_s(IntPtr l)
	{
		try
		{
			string folderPath;
			LuaObject.checkType(l, 1, out folderPath);
			// Void file-system helpers return 0 values, so success is signalled only by the
			// absence of a Lua error.
			Jalledex.KIOUtil.DeleteFolder(folderPath);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CopyFolder_s(IntPtr l)
	{
		try
		{
			string sourceFolderPath;
			LuaObject.checkType(l, 1, out sourceFolderPath);
			string destFolderPath;
			LuaObject.checkType(l, 2, out destFolderPath);
			Jalledex.KIOUtil.CopyFolder(sourceFolderPath, destFolderPath);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DeleteFile_s(IntPtr l)
	{
		try
		{
			string filePath;
			LuaObject.checkType(l, 1, out filePath);
			Jalledex.KIOUtil.DeleteFile(filePath);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int MoveFile_s(IntPtr l)
	{
		try
		{
			string sourceFilePath;
			LuaObject.checkType(l, 1, out sourceFilePath);
			string destFilePath;
			LuaObject.checkType(l, 2, out destFilePath);
			// Source comes from slot 1 and destination from slot 2; swapping them in a script
			// reverses the move.
			Jalledex.KIOUtil.MoveFile(sourceFilePath, destFilePath);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CopyFile_s(IntPtr l)
	{
		try
		{
			string sourceFilePath;
			LuaObject.checkType(l, 1, out sourceFilePath);
			string destFilePath;
			LuaObject.checkType(l, 2, out destFilePath);
			Jalledex.KIOUtil.CopyFile(sourceFilePath, destFilePath);
			return 0;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int CompressZlib_s(IntPtr l)
	{
		try
		{
			byte[] srcData;
			LuaObject.checkType<byte[]>(l, 1, out srcData);
			int srcOffset;
			LuaObject.checkType(l, 2, out srcOffset);
			int srcLen;
			LuaObject.checkType(l, 3, out srcLen);
			int dstBufCapacity;
			// The fourth argument is forwarded untouched as the output buffer capacity; this
			// binding does not check whether the result fits in it.
			LuaObject.checkType(l, 4, out dstBufCapacity);
			byte[] o = Jalledex.KIOUtil.CompressZlib(srcData, srcOffset, srcLen, dstBufCapacity);
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int DecompressZlib_s(IntPtr l)
	{
		try
		{
			byte[] srcData;
			LuaObject.checkType<byte[]>(l, 1, out srcData);
			int srcOffset;
			LuaObject.checkType(l, 2, out srcOffset);
			int srcLen;
			LuaObject.checkType(l, 3, out srcLen);
			int dstBufCapacity;
			LuaObject.checkType(l, 4, out dstBufCapacity);
			// Decompression takes the same four arguments as CompressZlib, and its result is
			// pushed as a single value.
			byte[] o = Jalledex.KIOUtil.DecompressZlib(srcData, srcOffset, srcLen, dstBufCapacity);
			LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception ex)
		{
			LuaDLL.luaL_error(l, ex.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "Jalledex.KIOUtil");
		LuaObject.addMember(l, ExtractZipFile_s);
		LuaObject.addMember(l, StreamWriteDict_s);
		LuaObject.addMember(l, StreamReadDict_s);
		LuaObject.addMember(l, Zip_s);
		LuaObject.addMember(l, Unzip_s);
		LuaObject.addMember(l, DeleteFolder_s);
		LuaObject.addMember(l, CopyFolder_s);
		LuaObject.addMember(l, DeleteFile_s);
		LuaObject.addMember(l, MoveFile_s);
		LuaObject.addMember(l, CopyFile_s);
		LuaObject.addMember(l, CompressZlib_s);
		LuaObject.addMember(l, DecompressZlib_s);
		// The constructor is passed here so Lua can create instances; members added after this
		// call would not be part of the registered type.
		LuaObject.createTypeMetatable(l, constructor, typeof(Jalledex.KIOUtil));
	}
}
