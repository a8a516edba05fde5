/*
 * Tests how KLuaBehavior and its NGUI subclass bind a Lua module instance to a GameObject. The
 * component forwards Unity callbacks, physics and animation events, timed calls, helpers and UI
 * events to that module. Data builds a data folder with the Probe, Other and Broken modules. Spawn
 * adds a component whose ScriptPath is set before Awake. Tests step FrameLoop and read the global
 * events log through Events, which also clears it, so each assertion checks only the order of
 * entries since the previous read.
 */
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class LuaBehaviourTests
	{
		// A module that logs every callback it gets into the global list "events".
		const string Probe = @"
events = events or {}
local M = { kind = 'probe' }
local function log(s) events[#events + 1] = s end
function M.OnCreate(b)
  local self = b:GetModuleTable()
  log('Create:' .. tostring(self.behavior == b and self.context == b and self.this == self
    and self.gameObject ~= nil and self.transform ~= nil and self.kind == 'probe'))
end
function M.OnAwake(b) log('Awake') end
function M.OnEnable(b) log('Enable') end
function M.OnStart(b) log('Start') end
function M.OnFixedUpdate(b) if events[#events] ~= 'FixedUpdate' then log('FixedUpdate') end end
function M.OnUpdate(b) log('Update') end
function M.OnLateUpdate(b) log('LateUpdate') end
function M.OnCollisionEnter2D(b, other) log('CollisionEnter2D'); collided = other end
function M.OnCollisionExit2D(b, other) log('CollisionExit2D') end
function M.OnTriggerEnter2D(b, other) log('TriggerEnter2D'); triggered = other end
function M.OnAnimationEvent(b, evt) log('AnimationEvent'); lastEvent = evt end
function M.OnDisable(b) log('Disable') end
function M.OnDestroy(b) log('Destroy') end
return M
";

		static string Data(string main = "")
		{
			// Prefixing events = {} makes the log start empty. Broken raises an error while
			// loading, and Other logs only its create and its updates.
			string folder = Game.MakeDataFolder("events = {}\n" + main);
			Game.WriteFile(folder, "Scripts/Probe.lua", Probe);
			Game.WriteFile(folder, "Scripts/Other.lua", "local M = {}\nfunction M.OnCreate(b) events[#events + 1] = 'OtherCreate' end\nfunction M.OnUpdate(b) events[#events + 1] = 'OtherUpdate' end\nreturn M\n");
			Game.WriteFile(folder, "Scripts/Broken.lua", "error('broken module')\n");
			return folder;
		}

		// The scene's part: a GameObject whose component has its ScriptPath before Awake, as a saved scene has it.
		static T Spawn<T>(string name, string scriptPath) where T : KLuaBehavior
		{
			GameObject go = new GameObject(name);
			// The object is made inactive before the component is added, so Awake waits until
			// ScriptPath is set. SetActive(true) then runs Awake with the path in place.
			go.SetActive(false);
			T b = go.AddComponent<T>();
			b.ScriptPath = scriptPath;
			go.SetActive(true);
			return b;
		}

		static string Events()
		{
			// The log is cleared here, so each assertion sees only the entries added since the
			// last read.
			Game.Run("joined = table.concat(events or {}, ' '); events = {}");
			return (string)Game.Get("joined");
		}

		[Fact]
		public void ModuleGetsEveryCallbackInOrder()
		{
			Game.StartIn(Data());
			KLuaBehavior hero = Spawn<KLuaBehavior>("Hero", "Scripts/Probe");
			hero.gameObject.AddComponent<BoxCollider2D>();
			hero.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0f;
			FrameLoop.Step();
			// The first frame runs the create and start steps, then one fixed, normal and late
			// update.
			Assert.Equal("Create:true Awake Enable Start FixedUpdate Update LateUpdate", Events());

			GameObject wall = new GameObject("Wall");
			wall.AddComponent<BoxCollider2D>();
			GameObject sensor = new GameObject("Sensor");
			sensor.AddComponent<BoxCollider2D>().isTrigger = true;
			// The wall and sensor sit at the origin overlapping the hero's collider, so the next
			// physics step reports a collision and a trigger.
			FrameLoop.Step();
			Assert.Equal("FixedUpdate CollisionEnter2D TriggerEnter2D Update LateUpdate", Events());
			Assert.Same(wall, Game.Get("collided"));
			Assert.Same(sensor, Game.Get("triggered"));

			// Moving the wall 50 units away gives a CollisionExit2D on the next step. The
			// animation event fires before that step, so it is logged first.
			wall.transform.position = new Vector3(50f, 0f, 0f);
			AnimationEvent evt = new AnimationEvent();
			evt.functionName = "OnAnimationEvent";
			FrameLoop.FireAnimationEvent(hero.gameObject, evt);
			FrameLoop.Step();
			Assert.Equal("AnimationEvent FixedUpdate CollisionExit2D Update LateUpdate", Events());
			Assert.Same(evt, Game.Get("lastEvent"));

			Object.Destroy(hero.gameObject);
			FrameLoop.Step();
			// Destroy takes effect at the end of the frame, so that frame's updates still run
			// before Disable and Destroy.
			Assert.Equal("FixedUpdate Update LateUpdate Disable Destroy", Events());
		}

		[Fact]
		public void EachObjectHasItsOwnModuleInstance()
		{
			Game.StartIn(Data());
			KLuaBehavior a = Spawn<KLuaBehavior>("A", "Scripts/Probe");
			KLuaBehavior b = Spawn<KLuaBehavior>("B", "Scripts/Probe");
			// Setting hp on A's table must not show up on B's, while both keep the module's kind
			// and their own behavior.
			a.GetModuleTable()["hp"] = 5;
			Assert.NotEqual(a.GetModuleTable(), b.GetModuleTable());
			Assert.Null(b.GetModuleTable()["hp"]);
			Assert.Equal("probe", b.GetModuleTable()["kind"]);
			Assert.Same(b, b.GetModuleTable()["behavior"]);
		}

		// Ex-data, GetFunction with its fallback to globals and RepeatInvoke by name, from Lua.
		[Fact]
		public void ModuleHelpersWorkFromLua()
		{
			// Shout is a global, so GetFunction('Shout') has to find it through the fallback to
			// globals.
			Game.StartIn(Data("function Shout() return 'global' end\n"));
			KLuaBehavior hero = Spawn<KLuaBehavior>("Hero", "Scripts/Probe");
			Game.Lua.GetLua()["hero"] = hero;
			Game.Run(@"
local m = hero:GetModuleTable()
function m.Tick(b) ticks = (ticks or 0) + 1 end
hero:PutExdata('k', 'v1'); hero:PutExdata('k', 'v2'); hero:PutExdata('gone', 'x'); hero:RemoveExdata('gone')
ex = hero:GetExdata('k') .. ',' .. tostring(hero:GetExdata('gone'))
found = hero:GetFunction('Shout')() .. ',' .. tostring(hero:GetFunction('OnAwake') == m.OnAwake) .. ',' .. tostring(hero:GetFunction('Nope'))
hero:RepeatInvoke('Tick', 0, 0.25)");
			Assert.Equal("v2,nil", Game.Get("ex"));
			Assert.Equal("global,true,nil", Game.Get("found"));
			FrameLoop.Run(60);
			// RepeatInvoke by name looks up Tick in the module table. With delay 0 and repeat
			// 0.25, the 60 stepped frames give four calls.
			Assert.Equal(4.0, Game.Get("ticks"));
		}

		// SetScriptPath: the same path keeps the module, another path rebuilds it and its handlers.
		[Fact]
		public void SetScriptPathRebuildsOnlyForANewPath()
		{
			Game.StartIn(Data());
			KLuaBehavior hero = Spawn<KLuaBehavior>("Hero", "Scripts/Probe");
			FrameLoop.Step();
			Events();
			var module = hero.GetModuleTable();
			// Setting the same path returns the same table and does not run OnCreate again, so the
			// next frame logs only updates.
			Assert.Same(module, hero.SetScriptPath("Scripts/Probe"));
			FrameLoop.Step();
			Assert.Equal("FixedUpdate Update LateUpdate", Events());

			// A new path builds a new table: Other's OnCreate runs, and Probe's handlers stop
			// firing.
			Assert.NotEqual(module, hero.SetScriptPath("Scripts/Other"));
			FrameLoop.Step();
			Assert.Equal("OtherCreate OtherUpdate", Events());
			Assert.Equal("Scripts/Other", hero.ScriptPath);
		}

		// A module that fails to build is logged; the object keeps running without Lua handlers.
		[Fact]
		public void FailedModuleLeavesTheObjectRunning()
		{
			Game.StartIn(Data());
			KLuaBehavior broken = Spawn<KLuaBehavior>("Broken", "Scripts/Broken");
			KLuaBehavior missing = Spawn<KLuaBehavior>("Missing", "Scripts/NoSuchModule");
			KLuaBehavior good = Spawn<KLuaBehavior>("Good", "Scripts/Other");
			FrameLoop.Run(2);
			// Neither a module that errors nor a missing one yields a table; meanwhile Good logs
			// one create and two updates over the two frames.
			Assert.Null(broken.GetModuleTable());
			Assert.Null(missing.GetModuleTable());
			Assert.Equal("OtherCreate OtherUpdate OtherUpdate", Events());
			Assert.NotNull(broken.SetScriptPath("Scripts/Other"));
			FrameLoop.Step();
			// The repaired object's create and update join Good's update within the one frame.
			Assert.Equal("OtherCreate OtherUpdate OtherUpdate", Events());
		}

		// KBehaviour: a delayed and a repeated Lua call, and FinishInvoke cancelling what is pending.
		[Fact]
		public void InvokeAndRepeatInvokeUntilFinished()
		{
			Game.StartIn(Data());
			// An empty ScriptPath gives no module, but the Invoke helpers still work.
			KLuaBehavior hero = Spawn<KLuaBehavior>("Hero", "");
			Game.Lua.GetLua()["hero"] = hero;
			Game.Run(@"
calls = {}
hero:Invoke(function(b) calls[#calls + 1] = 'once:' .. tostring(b == hero) end, 0.5)
hero:RepeatInvoke(function(b) calls[#calls + 1] = 'rep' end, 0.1, 0.2)
function Calls() return table.concat(calls, ' ') end");
			FrameLoop.Run(20);
			Game.Run("now = Calls()");
			Assert.Equal("rep rep", Game.Get("now"));
			FrameLoop.Run(20);
			Game.Run("now = Calls()");
			Assert.Equal("rep rep once:true rep", Game.Get("now"));

			// FinishInvoke cancels both the new delayed call and the running repeat, so nothing is
			// added over 60 frames.
			Game.Run("hero:Invoke(function() calls[#calls + 1] = 'late' end, 0.1); hero:FinishInvoke()");
			FrameLoop.Run(60);
			Game.Run("now = Calls()");
			Assert.Equal("rep rep once:true rep", Game.Get("now"));

			// Calls asked for after FinishInvoke run again.
			Game.Run("hero:Invoke(function() calls[#calls + 1] = 'after' end, 0)");
			FrameLoop.Step();
			Game.Run("now = Calls()");
			Assert.Equal("rep rep once:true rep after", Game.Get("now"));
		}

		// KBehaviour: coroutine from a Lua function, assets, children, flip and the ways to destroy itself.
		[Fact]
		public void HelpersFromLua()
		{
			string data = Data();
			// An empty prefab file under Resources is enough for LoadAssets('Props/Crate') to
			// return an object named Crate.
			Game.WriteFile(data, "Resources/Props/Crate.prefab", "");
			Game.StartIn(data);
			KLuaBehavior hero = Spawn<KLuaBehavior>("Hero", "");
			GameObject arm = new GameObject("Arm");
			arm.transform.parent = hero.transform;
			GameObject hand = new GameObject("Hand");
			hand.transform.parent = arm.transform;
			KLuaBehavior shot = Spawn<KLuaBehavior>("Shot", "");
			KLuaBehavior spark = Spawn<KLuaBehavior>("Spark", "");
			KLuaBehavior puff = Spawn<KLuaBehavior>("Puff", "");
			Animator anim = puff.gameObject.AddComponent<Animator>();
			// Puff plays Vanish, so its destroy-until-animation-end waits for that state to end.
			anim.Play("Vanish");
			Game.Lua.GetLua()["hero"] = hero;
			Game.Lua.GetLua()["shot"] = shot;
			Game.Lua.GetLua()["spark"] = spark;
			Game.Lua.GetLua()["puff"] = puff;
			Game.Run(@"
steps = 0
hero:StartCoroutineDelegate(function() steps = steps + 1; return steps < 3 end)
crate = hero:LoadAssets('Props/Crate')
hand = hero:GetChildRecursion('Hand')
handGo = hero:GetGameObjectChildWithName('Hand')
none = tostring(hero:GetChildRecursion('Leg'))
hero:HorizontalFlip()
shot:DestorySelf()
spark:DelayDestroy(0.5)
puff:DelayDestorySelfUntilAnimEnd()");
			Assert.Equal("Crate", ((GameObject)Game.Get("crate")).name);
			Assert.Same(hand.transform, Game.Get("hand"));
			Assert.Same(hand, Game.Get("handGo"));
			Assert.Equal("nil", Game.Get("none"));
			// HorizontalFlip shows up as a y euler angle of 180.
			Assert.Equal(180f, hero.transform.localEulerAngles.y, 3);
			FrameLoop.Step();
			// Unity's == null is true for a destroyed object. Shot is gone after one frame, while
			// spark waits for its 0.5 s delay.
			Assert.True(shot == null);
			Assert.True(spark != null);
			FrameLoop.Run(10);
			Assert.Equal(3.0, Game.Get("steps"));
			FrameLoop.Run(40);
			Assert.True(spark == null);
			Assert.True(puff != null);
			FrameLoop.Run(20);
			Assert.True(puff == null);
		}

		// A UI module adding handlers, and globals named in the component's fields; a held press repeats.
		const string Button = @"
local M = {}
function M.OnAwake(b)
  M.onClick = function(go) ui[#ui + 1] = 'added-click' end
  b:OnClicked(M.onClick)
  b:OnPressed(function(go, down) ui[#ui + 1] = 'added-press:' .. tostring(down) end)
  b:OnDraged(function(go, dx, dy) ui[#ui + 1] = 'drag:' .. dx .. ',' .. dy end)
  b:OnKeyEvent(function(go, key) ui[#ui + 1] = 'key:' .. key end)
end
return M
";

		static KNGUILuaBehavior SpawnButton()
		{
			// ClickGlobal and PressGlobal are named in the component's fields below. UI() joins
			// the ui log and clears it.
			string data = Data("ui = {}\nfunction ClickGlobal(go) ui[#ui + 1] = 'global-click' end\nfunction PressGlobal(go, down) ui[#ui + 1] = 'global-press:' .. tostring(down) end\nfunction UI() local s = table.concat(ui, ' '); ui = {}; return s end\n");
			Game.WriteFile(data, "Scripts/Button.lua", Button);
			Game.StartIn(data);
			GameObject go = new GameObject("Button");
			go.SetActive(false);
			KNGUILuaBehavior b = go.AddComponent<KNGUILuaBehavior>();
			b.ScriptPath = "Scripts/Button";
			b.OnClickFuncName = "ClickGlobal";
			b.OnPressFuncName = "PressGlobal";
			// An empty name sets no global drag handler, so only the handler added from Lua logs
			// drags. ContinuousPress repeats the press while it is held.
			b.OnDragFuncName = "";
			b.ContinuousPress = true;
			go.SetActive(true);
			FrameLoop.Step();
			return b;
		}

		static string UI()
		{
			Game.Run("now = UI()");
			return (string)Game.Get("now");
		}

		[Fact]
		public void ClicksAndHeldPressReachAddedAndNamedFunctions()
		{
			KNGUILuaBehavior b = SpawnButton();
			b.gameObject.SendMessage("OnClick");
			b.gameObject.SendMessage("OnDrag", new Vector2(2f, -1f));
			b.gameObject.SendMessage("OnKey", KeyCode.Return);
			// SendMessage stands in for NGUI's events. The handler added from Lua runs before the
			// named global, and KeyCode.Return arrives as 13.
			Assert.Equal("added-click global-click drag:2,-1 key:13", UI());

			b.gameObject.SendMessage("OnPress", true);
			FrameLoop.Run(15);
			b.gameObject.SendMessage("OnPress", false);
			FrameLoop.Run(30);
			// Holding for 15 frames gives one repeated press after the first. The release then
			// sends false to both handlers.
			Assert.Equal("added-press:true global-press:true added-press:true global-press:true added-press:false global-press:false", UI());
		}

		// Removing by the same Lua function stops it; Clear drops the named global too.
		[Fact]
		public void RemovedFunctionsAreNoLongerCalled()
		{
			KNGUILuaBehavior b = SpawnButton();
			Game.Lua.GetLua()["button"] = b;
			// Removal matches the very function stored in the module's onClick, so the named
			// global still fires.
			Game.Run("button:RemoveClicked(button:GetModuleTable().onClick)");
			b.gameObject.SendMessage("OnClick");
			Assert.Equal("global-click", UI());
			// ClearClicked also drops the global named in OnClickFuncName, so no click handler is
			// left.
			Game.Run("button:ClearClicked()");
			b.gameObject.SendMessage("OnClick");
			Assert.Equal("", UI());
		}

		// With a UIInput, submit and value change come from the input's own events.
		[Fact]
		public void InputSubmitAndChangeReachLua()
		{
			// SpawnButton starts the game and defines the ui global this test's handlers append
			// to.
			SpawnButton();
			KNGUILuaBehavior field = Spawn<KNGUILuaBehavior>("Field", "");
			UIInput input = field.gameObject.AddComponent<UIInput>();
			FrameLoop.Step();
			Game.Lua.GetLua()["field"] = field;
			Game.Run("field:OnSubmited(function(go) ui[#ui + 1] = 'submit' end)\nfield:OnValueChanged(function(go) ui[#ui + 1] = 'changed' end)");
			input.value = "abc";
			input.Submit();
			field.gameObject.SendMessage("OnSubmit");
			// Setting value logs changed. Only one submit is logged although both Submit() and an
			// OnSubmit message are sent.
			Assert.Equal("changed submit", UI());
		}
	}
}
