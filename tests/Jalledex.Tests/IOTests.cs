/*
 * Tests the engine's file, zip, stream, zlib, archive and HTTP helpers from Lua. Each test starts
 * a fresh game whose main.lua binds the helpers to the globals IO and Http. Values reach Lua
 * through Set and come back through Game.Get, with Lua numbers returning as double. Zip extraction
 * coroutines and download listeners only advance when frames are stepped, so tests call
 * FrameLoop.Step or Run, or StepUntil, which also sleeps so worker threads get real time. The
 * download tests talk to LocalServer, an in-process HttpListener on a free loopback port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class IOTests
	{
		/// <summary>
		/// This is the main.lua for every test here; it exposes KIOUtil and KHttpHelp to Lua chunks
		/// as IO and Http.
		/// </summary>
		const string Main = "IO = Jalledex.KIOUtil\nHttp = Jalledex.KHttpHelp\n";

		static string TempFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "jalledex-io-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			// Backslashes become '/' and a trailing '/' is added so Lua can join names as dir ..
			// 'a.txt'; for example C:\Temp\jalledex-io-x becomes C:/Temp/jalledex-io-x/.
			return folder.Replace('\\', '/') + "/";
		}

		static void Set(string name, object value)
		{
			// Writes a Lua global, which is how C# values reach the chunks run by Game.Run.
			Game.Lua.GetLua()[name] = value;
		}

		// Runs frames until done() holds, giving worker threads real time between frames.
		static void StepUntil(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// The 10-second cap stops a stuck wait from hanging the run; the final assert then
			// reports it as a failure.
			while (!done() && watch.Elapsed.TotalSeconds < 10)
			{
				FrameLoop.Step();
				Thread.Sleep(5);
			}
			Assert.True(done());
		}

		[Fact]
		public void FilesAndFoldersAreCopiedMovedAndDeleted()
		{
			// The targets one/, two/deep/ and three/ do not exist beforehand, so the copy and move
			// helpers must create them. Deleting a missing file or folder must not raise: a Lua
			// error makes Game.Run throw, as the StreamReadDict check below relies on.
			Game.Start(Main);
			string dir = TempFolder();
			File.WriteAllText(dir + "a.txt", "text");
			Set("dir", dir);
			Game.Run(@"
				IO.CopyFile(dir .. 'a.txt', dir .. 'one/b.txt')
				IO.MoveFile(dir .. 'one/b.txt', dir .. 'two/deep/c.txt')
				IO.CopyFolder(dir .. 'two', dir .. 'three')
				IO.DeleteFile(dir .. 'a.txt')
				IO.DeleteFolder(dir .. 'two')
				IO.DeleteFile(dir .. 'none.txt')
				IO.DeleteFolder(dir .. 'none')");

			Assert.False(File.Exists(dir + "a.txt"));
			Assert.False(File.Exists(dir + "one/b.txt"));
			Assert.False(Directory.Exists(dir + "two"));
			// The folder copy carries the nested deep/ folder along, and the copy survives
			// deleting its source two/.
			Assert.Equal("text", File.ReadAllText(dir + "three/deep/c.txt"));
		}

		[Fact]
		public void PasswordZipIsExtractedAsACoroutine()
		{
			Game.Start(Main);
			string dir = TempFolder();
			using (ZipOutputStream zip = new ZipOutputStream(File.Create(dir + "pkg.zip")))
			{
				// The password is set before any entry is written, so both entries are encrypted.
				zip.Password = "secret";
				foreach (string name in new[] { "a.txt", "sub/b.txt" })
				{
					zip.PutNextEntry(new ZipEntry(name));
					byte[] bytes = Encoding.UTF8.GetBytes("content of " + name);
					zip.Write(bytes, 0, bytes.Length);
				}
			}
			Set("dir", dir);
			// Three extractions run at once: the right password with a progress callback, a wrong
			// password, and a zip file that does not exist.
			Game.Run(@"
				progress = ''
				context:StartCoroutine(IO.ExtractZipFile(dir .. 'pkg.zip', dir .. 'out', 'secret',
					function(cur, total) progress = progress .. cur .. '/' .. total .. ' ' end,
					function(err) failed = err end))
				context:StartCoroutine(IO.ExtractZipFile(dir .. 'pkg.zip', dir .. 'bad', 'wrong', nil,
					function(err) wrongPassword = err end))
				context:StartCoroutine(IO.ExtractZipFile(dir .. 'none.zip', dir .. 'none', '', nil,
					function(err) noZip = err end))");
			// One entry per step: StartCoroutine runs the first, a frame the next.
			Assert.Equal("1/2 ", Game.Get("progress"));
			// Four more frames give the second entry and both failing extractions time to finish
			// and report.
			FrameLoop.Run(4);

			Assert.Equal("1/2 2/2 ", Game.Get("progress"));
			Assert.Null(Game.Get("failed"));
			Assert.Equal("content of sub/b.txt", File.ReadAllText(dir + "out/sub/b.txt"));
			Assert.Contains("password", (string)Game.Get("wrongPassword"), StringComparison.OrdinalIgnoreCase);
			// With the wrong password, nothing is left in bad/.
			Assert.False(File.Exists(dir + "bad/a.txt"));
			Assert.NotNull(Game.Get("noZip"));
		}

		[Fact]
		public void DictionaryIsWrittenZippedAndReadBack()
		{
			Game.Start(Main);
			KMemoryOutputStream raw = new KMemoryOutputStream();
			Set("out", new KDataOutputStream(raw));
			// The table has an ASCII key, a non-ASCII key and an empty value, so all three cases
			// go through the stream format.
			Game.Run("IO.StreamWriteDict(out, {name = 'Map', ['名字'] = '值', empty = ''})");
			Set("raw", raw.ToArray());
			// Only the slice after the two leading bytes is zipped.
			Game.Run("zipped = IO.Zip('xx' .. raw, 2, #raw)");
			byte[] zipped = ((KMemoryOutputStream)Game.Get("zipped")).ToArray();

			// Read back the way KSceneLoader reads a map node.
			Dictionary<string, string> dict = new Dictionary<string, string>();
			// Unzip takes the whole zipped array; its result is wrapped as a data stream for
			// StreamReadDict to read.
			Set("input", new KDataInputStream(KIOUtil.Unzip(zipped, 0, zipped.Length)));
			Set("dict", dict);
			Game.Run("IO.StreamReadDict(input, dict)");
			Assert.Equal(3, dict.Count);
			Assert.Equal("Map", dict["name"]);
			Assert.Equal("值", dict["名字"]);
			Assert.Equal("", dict["empty"]);

			// A stream that ends inside a dictionary fails.
			Set("input", new KDataInputStream(new KMemoryInputStream(new byte[] { 0, 0, 0, 1, 0, 0 })));
			Assert.ThrowsAny<Exception>(() => Game.Run("IO.StreamReadDict(input, dict)"));
		}

		[Fact]
		public void ZlibKeepsToTheBufferCapacity()
		{
			Game.Start(Main);
			// s is 'jalledex ' (9 chars) repeated 100 times, 900 chars. Compression skips the '--'
			// prefix through offset 2 and has a 1000-byte output capacity. Decompressing with
			// capacity #s gives back s exactly. A 5-byte compress buffer, or an 899-byte
			// decompress buffer for 900 bytes of output, must fail, which pcall reports as false.
			Game.Run(@"
				local s = string.rep('jalledex ', 100)
				zipped = IO.CompressZlib('--' .. s, 2, #s, 1000)
				back = IO.DecompressZlib(zipped, 0, #zipped, #s) == s
				smallCompress = pcall(IO.CompressZlib, s, 0, #s, 5)
				smallDecompress = pcall(IO.DecompressZlib, zipped, 0, #zipped, #s - 1)");
			// Highly repetitive text compresses to fewer than 100 bytes.
			Assert.True(((string)Game.Get("zipped")).Length < 100);
			Assert.Equal(true, Game.Get("back"));
			Assert.Equal(false, Game.Get("smallCompress"));
			Assert.Equal(false, Game.Get("smallDecompress"));
		}

		[Fact]
		public void ArchiveIsSavedAndLoadedByName()
		{
			Game.Start(Main);
			// Setting 'gone' to nil removes it, and the nested table made by NewTable is stored
			// under 'bag'. The archive is saved under slot1 and loaded into a second, fresh
			// archive.
			Game.Run(@"
				local a = Jalledex.KArchive()
				a:Set('name', 'hero')
				a:Set('level', 7)
				a:Set('gone', true)
				a:Set('gone', nil)
				local bag = a:NewTable()
				a:Set(bag, 'gold', 12.5)
				a:Set('bag', bag)
				a:Save('slot1')
				local b = Jalledex.KArchive()
				loaded = b:Load('slot1') ~= nil
				name, level, gone, gold = b:Get('name'), b:Get('level'), b:Get('gone'), b:Get(b:Get('bag'), 'gold')
				missing = b:Load('slot2')
				stillName = b:Get('name')");
			Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "slot1.json")));
			Assert.Equal(true, Game.Get("loaded"));
			Assert.Equal("hero", Game.Get("name"));
			// The integer 7 comes back from the archive as the Lua number 7.0.
			Assert.Equal(7.0, Game.Get("level"));
			Assert.Null(Game.Get("gone"));
			Assert.Equal(12.5, Game.Get("gold"));
			// Loading a missing archive returns nil and keeps the contents.
			Assert.Null(Game.Get("missing"));
			Assert.Equal("hero", Game.Get("stillName"));
		}

		[Fact]
		public void DownloadsRunTheirListenersOnTheMainThread()
		{
			// Disposing the server closes its listener, which ends its accept loop.
			using (LocalServer server = new LocalServer())
			{
				Game.Start(Main);
				string dir = TempFolder();
				Set("base", server.Url);
				Set("dir", dir);
				// DownloadFile writes into dl/, which does not exist yet. DownloadUrl hands data
				// to its callback in pieces. Its destroyed listener copies urlDone, so it reads
				// true only if it runs after the done listener.
				Game.Run(@"
					Http.DownloadText(base .. 'hello.txt', nil, function(url) textDone = url end,
						function(url, err) textFailed = err end, function(url, t) text = t end, 5)
					Http.DownloadFile(base .. 'blob.bin', dir .. 'dl/blob.bin', nil,
						function(url) fileDone = true end, function(url, err) fileFailed = err end, 5, false)
					bytes, chunks = 0, 0
					Http.DownloadUrl(base .. 'blob.bin', nil, function(data, len) bytes = bytes + #data; chunks = chunks + 1 end,
						function(url) urlDone = true end, function(url, err) urlFailed = err end,
						function(url) urlDestroyed = urlDone end, 0, 5)");
				// The listeners wait for a frame, even when the downloads are done.
				Thread.Sleep(500);
				Assert.Null(Game.Get("text"));
				// The three flags cover the text, file and streamed downloads.
				StepUntil(() => Game.Get("textDone") != null && Game.Get("fileDone") != null && Game.Get("urlDestroyed") != null);

				Assert.Equal("hello", Game.Get("text"));
				Assert.Equal(server.Url + "hello.txt", Game.Get("textDone"));
				Assert.Equal(LocalServer.Blob, File.ReadAllBytes(dir + "dl/blob.bin"));
				Assert.Equal((double)LocalServer.Blob.Length, Game.Get("bytes"));
				// A count above 1 shows the 100000-byte body arrived in more than one piece.
				Assert.True((double)Game.Get("chunks") > 1);
				Assert.Equal(true, Game.Get("urlDestroyed"));
				Assert.Null(Game.Get("textFailed") ?? Game.Get("fileFailed") ?? Game.Get("urlFailed"));
			}
		}

		[Fact]
		public void FailedDownloadsReachTheFailedListener()
		{
			using (LocalServer server = new LocalServer())
			{
				Game.Start(Main);
				Set("base", server.Url);
				// /slow answers only after 3 seconds, well past the 0.3 limit given to
				// DownloadUrl. Its destroyed listener copies slowUrl, so it holds the failure only
				// if it runs after the failed listener.
				Game.Run(@"
					Http.DownloadText(base .. 'missing.txt', nil, function() missingDone = true end,
						function(url, err) missing = err end, nil, 5)
					Http.DownloadUrl(base .. 'slow', nil, nil, nil, function(url, err) slowUrl = err end,
						function(url) destroyed = slowUrl end, 0, 0.3)");
				StepUntil(() => Game.Get("missing") != null && Game.Get("destroyed") != null);

				Assert.Contains("404", (string)Game.Get("missing"));
				// A 404 reaches only the failed listener, not the done one.
				Assert.Null(Game.Get("missingDone"));
				Assert.Equal("timeout", Game.Get("destroyed"));
			}
		}

		/// <summary>Serves hello.txt, blob.bin and a slow answer on 127.0.0.1; anything else is 404.</summary>
		class LocalServer : IDisposable
		{
			/// <summary>
			/// The content is random but fixed by seed 1, so it is the same every run.
			/// </summary>
			public static readonly byte[] Blob = new byte[100000];
			readonly HttpListener mListener = new HttpListener();
			public readonly string Url;

			static LocalServer()
			{
				new System.Random(1).NextBytes(Blob);
			}

			public LocalServer()
			{
				// Binding to port 0 lets the OS pick a free port. The probe is stopped right away
				// so that HttpListener can take that port.
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				Url = "http://127.0.0.1:" + port + "/";
				mListener.Prefixes.Add(Url);
				mListener.Start();
				// The accept loop runs on the thread pool, so the constructor returns at once.
				Task.Run(Serve);
			}

			async Task Serve()
			{
				while (mListener.IsListening)
				{
					HttpListenerContext context;
					// GetContextAsync throws once Dispose closes the listener, and that return
					// ends the loop.
					try { context = await mListener.GetContextAsync(); }
					catch (Exception) { return; }
					// Each request gets its own task, so the 3-second delay on /slow does not hold
					// up other requests.
					_ = Task.Run(async () =>
					{
						string path = context.Request.Url.AbsolutePath;
						byte[] body = path == "/hello.txt" ? Encoding.UTF8.GetBytes("hello") : path == "/blob.bin" ? Blob : null;
						if (path == "/slow")
						{
							await Task.Delay(3000);
							body = Blob;
						}
						// Any path other than /hello.txt, /blob.bin or /slow has no body and gets
						// a 404.
						context.Response.StatusCode = body == null ? 404 : 200;
						try
						{
							if (body != null)
								await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
							context.Response.Close();
						}
						catch (Exception) { }
					});
				}
			}

			public void Dispose()
			{
				mListener.Close();
			}
		}
	}
}
