/*
 * Static helpers for extracting a zip archive as a coroutine, writing dictionaries over
 * KDataOutputStream and reading them over KDataInputStream, in-memory zlib compression with
 * size-bounded variants, and folder and file copy, move and delete. Extraction reads entries
 * through SharpZipLib's ZipFile, while the zlib helpers use ZLibStream. CompressZlib is built on
 * Zip. The copy and move helpers create missing destination folders and overwrite existing files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ZipEntry = ICSharpCode.SharpZipLib.Zip.ZipEntry;
using ZipFile = ICSharpCode.SharpZipLib.Zip.ZipFile;

namespace Jalledex
{
    /// <summary>
    /// File, zip and zlib helpers. Zip/Unzip and CompressZlib/DecompressZlib all use the zlib
    /// format (as the native zip_compress does); the zlib pair fails when the result does not fit
    /// in dstBufCapacity, like zlib's compress and uncompress.
    /// </summary>
    public class KIOUtil
    {
        public delegate void ExtractProgressListener(int current, int total);

        public delegate void ExtractFailedListener(string error);

        /// <summary>
        /// Extracts one entry per step; onProgress(done, total) follows each entry, onFailed(error)
        /// ends the extraction (a wrong or missing password fails on the first encrypted entry).
        /// </summary>
        public static IEnumerator ExtractZipFile(string zipFile, string folderPath, string zipPassword, ExtractProgressListener onProgress, ExtractFailedListener onFailed)
        {
            // Opening errors are caught here and kept in error rather than thrown, so a file that
            // cannot be opened skips extraction and still reaches onFailed.
            ZipFile zip = null;
            string error = null;
            try
            {
                zip = new ZipFile(zipFile);
                if (!string.IsNullOrEmpty(zipPassword))
                    zip.Password = zipPassword;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            if (zip != null)
            {
                // This try has only a finally because C# allows yield return inside try/finally
                // but not inside try/catch. Per-entry errors are therefore caught in ExtractEntry
                // and returned as strings. The finally also closes the archive when the caller
                // stops the enumeration early.
                try
                {
                    int total = (int)zip.Count;
                    // The loop stops at the first failed entry, and no yield follows it, so
                    // onFailed runs in the same step. For example, if the second of 3 entries
                    // fails, onProgress(1, 3) fires once, then onFailed.
                    for (int i = 0; i < total && error == null; ++i)
                    {
                        error = ExtractEntry(zip, zip[i], folderPath);
                        if (error == null)
                        {
                            if (onProgress != null)
                                onProgress(i + 1, total);
                            yield return null;
                        }
                    }
                }
                finally
                {
                    zip.Close();
                }
            }
            // An empty archive yields nothing and calls neither listener. A successful extraction
            // ends after its last onProgress.
            if (error != null && onFailed != null)
                onFailed(error);
        }

        private static string ExtractEntry(ZipFile zip, ZipEntry entry, string folderPath)
        {
            try
            {
                string path = Path.Combine(folderPath, entry.Name);
                // Directory entries only create their folder. File entries create their parent
                // folder first, since an archive need not list folders before their files.
                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(path);
                    return null;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (Stream input = zip.GetInputStream(entry))
                using (FileStream output = File.Create(path))
                {
                    input.CopyTo(output);
                }
                return null;
            }
            catch (Exception e)
            {
                // The entry name is prefixed so onFailed can tell which entry failed, as in
                // "a/b.txt: " followed by the exception message.
                return entry.Name + ": " + e.Message;
            }
        }

        /// <summary>
        /// Format: int32 count, then count pairs of UTF-8 key and value.
        /// </summary>
        public static void StreamWriteDict(KDataOutputStream outStream, Dictionary<string, string> dict)
        {
            // The count goes first so StreamReadDict knows how many pairs to read. A null value is
            // written as an empty string.
            outStream.WriteInt32(dict.Count);
            foreach (KeyValuePair<string, string> pair in dict)
            {
                outStream.WriteUTF8String(pair.Key);
                outStream.WriteUTF8String(pair.Value);
            }
        }

        public static void StreamReadDict(KDataInputStream inStream, Dictionary<string, string> outDict)
        {
            // outDict is not cleared, so existing keys are overwritten and other keys are kept.
            int count = inStream.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                string key = inStream.ReadUTF8String();
                outDict[key] = inStream.ReadUTF8String();
            }
        }

        public static KMemoryOutputStream Zip(byte[] data, int offset, int length)
        {
            KMemoryOutputStream output = new KMemoryOutputStream();
            // leaveOpen is true so disposing the ZLibStream writes the zlib trailer without
            // closing output. The using must end before output is returned, or the data would be
            // incomplete.
            using (ZLibStream zlib = new ZLibStream(output, CompressionLevel.Optimal, true))
            {
                zlib.Write(data, offset, length);
            }
            return output;
        }

        public static KMemoryInputStream Unzip(byte[] data, int offset, int length)
        {
            // The whole input is decompressed into memory before the KMemoryInputStream is built.
            // The source MemoryStream wraps data without copying it and is closed together with
            // zlib.
            using (MemoryStream output = new MemoryStream())
            using (ZLibStream zlib = new ZLibStream(new MemoryStream(data, offset, length, false), CompressionMode.Decompress))
            {
                zlib.CopyTo(output);
                return new KMemoryInputStream(output.ToArray());
            }
        }

        public static void DeleteFolder(string folderPath)
        {
            if (Directory.Exists(folderPath))
                Directory.Delete(folderPath, true);
        }

        /// <summary>
        /// Copies the folder's files and subfolders into destFolderPath, replacing files there.
        /// </summary>
        public static void CopyFolder(string sourceFolderPath, string destFolderPath)
        {
            // Destination files without a same-named source file are kept; only matching names are
            // replaced.
            Directory.CreateDirectory(destFolderPath);
            foreach (string file in Directory.GetFiles(sourceFolderPath))
                File.Copy(file, Path.Combine(destFolderPath, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(sourceFolderPath))
                CopyFolder(folder, Path.Combine(destFolderPath, Path.GetFileName(folder)));
        }

        public static void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
                File.Delete(filePath);
        }

        public static void MoveFile(string sourceFilePath, string destFilePath)
        {
            CreateParent(destFilePath);
            File.Move(sourceFilePath, destFilePath, true);
        }

        public static void CopyFile(string sourceFilePath, string destFilePath)
        {
            CreateParent(destFilePath);
            File.Copy(sourceFilePath, destFilePath, true);
        }

        private static void CreateParent(string filePath)
        {
            // GetFullPath comes first, so a bare file name (whose GetDirectoryName is empty)
            // resolves to the current folder instead of making CreateDirectory fail on an empty
            // path.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
        }

        public static byte[] CompressZlib(byte[] srcData, int srcOffset, int srcLen, int dstBufCapacity)
        {
            // The full result is built before the check, so capacity only decides whether it is
            // returned. For example, 120 compressed bytes with capacity 100 throw.
            byte[] result = Zip(srcData, srcOffset, srcLen).ToArray();
            if (result.Length > dstBufCapacity)
                throw new InvalidDataException("zlib buffer too small: " + result.Length + " bytes do not fit in " + dstBufCapacity);
            return result;
        }

        public static byte[] DecompressZlib(byte[] srcData, int srcOffset, int srcLen, int dstBufCapacity)
        {
            // Output is read straight into a buffer of dstBufCapacity bytes, which Array.Resize
            // trims to the bytes produced.
            byte[] result = new byte[dstBufCapacity];
            int size = 0;
            using (ZLibStream zlib = new ZLibStream(new MemoryStream(srcData, srcOffset, srcLen, false), CompressionMode.Decompress))
            {
                int read;
                // Read may return fewer bytes than asked for, so this loops until the buffer is
                // full or the stream ends.
                while (size < result.Length && (read = zlib.Read(result, size, result.Length - size)) > 0)
                    size += read;
                // One more ReadByte tells a fit from an overflow: -1 means the output ended within
                // capacity, and any byte means more was left. For example, 100 output bytes with
                // capacity 100 pass, while 101 throw.
                if (zlib.ReadByte() >= 0)
                    throw new InvalidDataException("zlib buffer too small: the data does not fit in " + dstBufCapacity + " bytes");
            }
            Array.Resize(ref result, size);
            return result;
        }
    }
}
