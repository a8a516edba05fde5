using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class BehaviorTreeTests
	{
		// Actions made by rec(name[, result]) append their name to the global calls.
		const string Head = @"
local M = {}
local function rec(name, result) return function() calls[#calls + 1] = name return result end end
";

		// Starts the game, puts a KBehaviorTree on a GameObject as the Lua global tree, runs lua, then
		// loads the tree from the module (Head + module) at Scripts/AI/Test.
		static KBehaviorTree StartTree(string module, string lua = "")
		{
			string folder = Game.MakeDataFolder("");
			Game.WriteFile(folder, "Scripts/AI/Test.lua", Head + module + "\nreturn M\n");
			Game.StartIn(folder);
			KBehaviorTree tree = new GameObject("npc").AddComponent<KBehaviorTree>();
			Game.Lua.GetLua()["tree"] = tree;
			Game.Run("calls = {} Jalledex.KBehaviorTree.Clear() " + lua + " tree:Load('Scripts/AI/Test')");
			return tree;
		}

		// The calls since the last look, space separated.
		static string Calls()
		{
			Game.Run("log = table.concat(calls, ' ') calls = {}");
			return (string)Game.Get("log");
		}

		static string Pass()
		{
			Game.Run("tree:ForceUpdate()");
			return Calls();
		}

		[Fact]
		public void TreeFromLuaRunsSequenceLoopAndWeightedPickEveryFrame()
		{
			StartTree(@"
M.Root = { state = 'guard',
	{ sequence = 'patrol', 'Walk',
		{ loop = 'look', count = 3, 'Look' },
		{ random = 'react', { 'Shout', weight = 3 }, { 'Flee', weight = 1 } } } }
M.Walk, M.Look, M.Shout = rec('Walk'), rec('Look'), rec('Shout')
function M.Flee(status, params) calls[#calls + 1] = 'Flee' .. params.weight .. status.Tree.Name end
", "tree.Name = '!'");
			IRandomService unseeded = KRandomSelector.RandomService;
			KRandomSelector.RandomService = new KRandomService(11);
			Game.Run("tree.ContinuousUpdate = true");

			try { FrameLoop.Run(200); }
			finally { KRandomSelector.RandomService = unseeded; }

			string[] calls = Calls().Split(' ');
			Assert.Equal(200 * 5, calls.Length);
			int shouts = 0;
			for (int pass = 0; pass < 200; pass++)
			{
				Assert.Equal("Walk Look Look Look", string.Join(" ", calls, pass * 5, 4));
				string picked = calls[pass * 5 + 4];
				Assert.True(picked == "Shout" || picked == "Flee1!", picked);
				if (picked == "Shout") shouts++;
			}
			// Weights 3 : 1 give about 150 shouts in 200 picks.
			Assert.InRange(shouts, 125, 175);
		}

		[Fact]
		public void TicksEveryIntervalAndNotWhilePausedButForceUpdateDoes()
		{
			KBehaviorTree tree = StartTree("M.Root = { state = 's', 'Tick' } M.Tick = rec('T')", "tree.UpdateTimeInterval = 0.25");

			FrameLoop.Run(60);
			Assert.Equal("T T T T", Calls());
			Assert.Equal(4, tree.Status.UpdateId);

			Game.Run("tree.Pause = true");
			FrameLoop.Run(60);
			Assert.Equal("", Calls());
			Assert.Equal("T", Pass());

			Game.Run("tree.Pause = false");
			FrameLoop.Step();
			Assert.Equal("T", Calls());
		}

		[Fact]
		public void RunningResumesInterruptStopsThePassAndErrorsAreKept()
		{
			KBehaviorTree tree = StartTree(@"
M.Root = { state = 's', { sequence = 'seq', 'A', 'B', 'C', 'D', 'E' } }
M.A, M.D = rec('A'), rec('D')
local b, c = 0, 0
function M.B() b = b + 1 calls[#calls + 1] = 'B' if b == 1 then return 'running' end end
function M.C(status) c = c + 1 calls[#calls + 1] = 'C' if c == 1 then status:Interrupt() end end
function M.E() if fail then error('E broke') end calls[#calls + 1] = 'E' end
");
			Assert.Equal("A B", Pass());
			Assert.Equal("B", ((KAIBehavior)tree.Status.RunningActions[0]).Name);
			Assert.Equal("B C", Pass());
			Assert.True(tree.Status.IsInterrupted);
			Assert.Equal("D E", Pass());
			Assert.Equal("A B C D E", Pass());
			Assert.Empty(tree.Status.RunningActions);

			// An error in an action ends the pass and is kept in the status until the next pass, which
			// goes on at that action.
			Game.Run("fail = true");
			Assert.Equal("A B C D", Pass());
			Game.Run("err = tostring(tree.Status.Exception)");
			Assert.Contains("E broke", (string)Game.Get("err"));
			Game.Run("fail = false");
			Assert.Equal("E", Pass());
			Assert.Null(tree.Status.Exception);
		}

		[Fact]
		public void WeightsSetByNameAndRandomSelectorMadeInLua()
		{
			StartTree(@"
M.Root = { state = 's', { sequence = 'seq', pick, { loop = 'l', count = 1, { random = 'react', 'Shout', 'Flee' } } } }
M.Shout, M.Flee = rec('Shout'), rec('Flee')
", "pick = Jalledex.KRandomSelector('pick') pick:Add(Jalledex.KSequenceSelector('nothing'), nil)");

			// Add does not sum the weights: with a total of 0 the selector fails, and so the sequence.
			Assert.Equal("", Pass());
			Game.Run("pick:UpdateTotalWeight()");
			Assert.NotEqual("", Pass());

			Game.Run("tree:SetRandomSelectorChildWeights('react', { 0, 1 })");
			for (int i = 0; i < 20; i++) Assert.Equal("Flee", Pass());

			// An unknown name changes nothing.
			Game.Run("tree:SetRandomSelectorChildWeights('nope', { 1, 0 }) found = tree:GetRandomSelectorChildRecursion('nope')");
			Assert.Null(Game.Get("found"));
			Assert.Equal("Flee", Pass());
		}

		[Fact]
		public void ResetStartsTheTreeAgain()
		{
			StartTree(@"
M.Root = { state = 's', { loop = 'l', count = 2, 'A', 'L' } }
M.A = rec('A')
local n = 0
function M.L() n = n + 1 calls[#calls + 1] = 'L' if n == 2 then return 'running' end end
");
			// The second round's L runs on; without Reset the next pass would go on from it.
			Assert.Equal("A L A L", Pass());
			Game.Run("tree:Reset()");
			Assert.Equal("A L A L", Pass());
		}
	}
}
