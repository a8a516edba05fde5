using System.IO;
using System.Reflection;
using System.Text;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	// Tests that drive the frame loop or the Lua VM share static state and run one at a time.
	[CollectionDefinition("Engine", DisableParallelization = true)]
	public class EngineCollection { }

	/// <summary>Starts the game through the player's own start, on a data folder made for the test.</summary>
	public static class Game
	{
		public static string SourceFolder
		{
			get
			{
				string dir = Directory.GetCurrentDirectory();
				while (!File.Exists(Path.Combine(dir, "src", "Jalledex.csproj"))) dir = Path.GetDirectoryName(dir);
				return Path.Combine(dir, "src");
			}
		}

		/// <summary>A fresh data folder: the framework scripts of src/ and the test's main.lua.</summary>
		public static string MakeDataFolder(string mainLua)
		{
			string folder = Path.Combine(Path.GetTempPath(), "jalledex-" + Path.GetRandomFileName());
			foreach (string file in Directory.GetFiles(Path.Combine(SourceFolder, "Scripts", "Framework")))
				WriteFile(folder, "Scripts/Framework/" + Path.GetFileName(file), File.ReadAllText(file));
			WriteFile(folder, "Scripts/main.lua", mainLua);
			return folder;
		}

		public static void WriteFile(string folder, string path, string content)
		{
			string full = Path.Combine(folder, path);
			Directory.CreateDirectory(Path.GetDirectoryName(full));
			File.WriteAllText(full, content);
		}

		/// <summary>Starts the game on a data folder whose main.lua is the given code and runs its first frame.</summary>
		public static KEngine Start(string mainLua = "")
		{
			return StartIn(MakeDataFolder(mainLua));
		}

		public static KEngine StartIn(string dataFolder)
		{
			// KLuaBehavior keeps new_module_instance for the life of the process; each test has a new Lua state.
			typeof(KLuaBehavior).GetField("newInstanceFunc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			KEngine engine = Program.Start(dataFolder);
			FrameLoop.Step();
			return engine;
		}

		public static KLuaManager Lua { get { return KSingleton<KLuaManager>.Instance; } }

		/// <summary>Runs a chunk of Lua in the global environment.</summary>
		public static void Run(string code)
		{
			Lua.LoadBytes(Encoding.UTF8.GetBytes(code), "test", Lua.GetGlobalTable());
		}

		/// <summary>The value of a Lua global.</summary>
		public static object Get(string name)
		{
			return Lua.GetLua()[name];
		}
	}
}
