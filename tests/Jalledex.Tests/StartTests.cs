/*
 * Runs the engine end to end from Lua scripts: GameMain and GameExit are called around the frame
 * loop, engine messages and the Escape key become Lua events, Lua errors leave the loop running,
 * and Lua tables and chunks cross into C#.
 */
using System.Collections.Generic;
using System.Text;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	/// <summary>
	/// Shares the "Engine" collection with the other engine tests, so xUnit runs them one after
	/// another rather than in parallel.
	/// </summary>
	[Collection("Engine")]
	public class StartTests
	{
		/// <summary>
		/// Holds Escape for one frame and releases it on the next, so one press is seen and the key
		/// is not left down for later tests.
		/// </summary>
		static void PressEscape()
		{
			Input.SetKey(KeyCode.Escape, true);
			FrameLoop.Step();
			Input.SetKey(KeyCode.Escape, false);
			FrameLoop.Step();
		}

		[Fact]
		public void StartsRunsFramesAndExits()
		{
			KEngine engine = Game.Start(@"
log = {}
function GameMain()
  log[#log + 1] = 'main ' .. Jalledex.KLuaManager.Instance:GetMemoryInfo():sub(1, 9)
  Scheduler.EveryFrame(function() frames = KTimeData.FrameCount end)
  EventDispatcher.AddListener(GameEvent.EscapePressed, function() log[#log + 1] = 'escape' end)
  EventDispatcher.AddListener(GameEvent.GamePaused, function() log[#log + 1] = 'paused' end)
  EventDispatcher.AddListener(GameEvent.GameResumed, function() log[#log + 1] = 'resumed' end)
end
function GameExit() log[#log + 1] = 'exit' end
");
			FrameLoop.Run(3);
			Assert.Equal(4.0, Game.Get("frames"));
			PressEscape();
			// A pause message with true, then false, reaches Lua as GamePaused followed by
			// GameResumed.
			engine.SendMessage("OnApplicationPause", true);
			engine.SendMessage("OnApplicationPause", false);
			FrameLoop.Quit();

			LuaTable log = (LuaTable)Game.Get("log");
			// sub(1, 9) keeps only the nine characters "Used Mem:", so the changing memory figure
			// after them never enters the log.
			Assert.Equal("main Used Mem:", log[1]);
			Assert.Equal("escape", log[2]);
			Assert.Equal("paused", log[3]);
			Assert.Equal("resumed", log[4]);
			Assert.Equal("exit", log[5]);
		}

		[Fact]
		public void PlayerRunsOneFrameEverySixtiethOfASecond()
		{
			System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
			Program.Main(new[] { Game.MakeDataFolder(""), "30" });
			// The lower bound 0.49 s sits just under 30 × 1/60 s = 0.5 s; the upper bound of 10 s
			// only catches a hang.
			Assert.InRange(clock.Elapsed.TotalSeconds, 0.49, 10);
		}

		[Fact]
		public void LuaErrorsDoNotStopTheGame()
		{
			Game.Start(@"
Scheduler.EveryFrame(function() ticks = (ticks or 0) + 1 end)
Jalledex.KLuaManager.Instance.OnLuaException = function(message) caught = message end
context.OnEscapePressed = function() error('escape failed') end
local ok, err = pcall(function() return Jalledex.KLuaManager.Instance:GetTableList(nil) end)
bindingError = not ok and err
error('main failed')
function GameMain() started = true end
");
			FrameLoop.Run(2);
			// error('main failed') ends the chunk before GameMain is defined, yet the EveryFrame
			// callback set up earlier still ticks.
			Assert.Null(Game.Get("started"));
			Assert.True((double)Game.Get("ticks") >= 2);
			// A binding's C# exception is a Lua error that pcall catches.
			Assert.IsType<string>(Game.Get("bindingError"));
			// A Lua error thrown out of Update is logged as an exception; debug builds hand it to OnLuaException.
			PressEscape();
			Assert.Contains("escape failed", (string)Game.Get("caught"));
		}
	
		[Fact]
		public void TablesAndChunksCrossToCSharp()
		{
			Game.Start(@"t = { 10, 20, name = 'k', flag = true }  env = { x = 5 }");
			KLuaManager lua = Game.Lua;
			LuaTable t = (LuaTable)Game.Get("t");
			System.Collections.Specialized.ListDictionary dict = lua.GetTableDict(t);
			// Two array entries and two named ones make four.
			Assert.Equal(4, dict.Count);
			// Lua numbers cross as doubles, so the array index 2 is the key 2.0.
			Assert.Equal(20.0, dict[2.0]);
			Assert.Equal(true, dict["flag"]);
			Dictionary<string, string> strings = lua.GetTableStrDict(t);
			Assert.Equal("k", strings["name"]);
			// GetTableStrDict turns keys and values into strings: index 1 becomes "1" and its
			// value 10 becomes "10".
			Assert.Equal("10", strings["1"]);
			List<object> values = lua.GetTableList(t);
			Assert.Equal(4, values.Count);
			Assert.Contains("k", values);

			// A chunk run with an environment reads and writes that table, not the globals.
			LuaTable env = (LuaTable)Game.Get("env");
			lua.LoadBytes(Encoding.UTF8.GetBytes("y = x * 2"), "chunk", env);
			Assert.Equal(10.0, env["y"]);
			Assert.Null(Game.Get("y"));
			// A syntax error and a runtime error, with or without an environment, both surface as
			// C# exceptions.
			Assert.ThrowsAny<System.Exception>(() => lua.LoadBytes(Encoding.UTF8.GetBytes("y = ="), "bad", env));
			Assert.ThrowsAny<System.Exception>(() => lua.LoadBytes(Encoding.UTF8.GetBytes("error('run')"), "bad", null));
		}

		[Fact]
		public void PaymentAnswersUnpaid()
		{
			Game.Start(@"
local plugin = Jalledex.KAccountManager.GetAccountPlugin()
plugin.OnPay = function(result) paid = result.paid end
plugin:Pay({ order_id = '42' })
");
			FrameLoop.Run(2);
			// The plugin's answer arrives within two frames, with paid as the string "false".
			Assert.Equal("false", Game.Get("paid"));
		}
	}
}
