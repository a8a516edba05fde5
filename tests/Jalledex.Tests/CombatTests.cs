/*
 * Tests the combat components by firing animation events at a fighter and reading back the Lua
 * globals the handlers set. StartGame writes a data folder holding the Main script and the fighter
 * and target modules, clears KHitManager's static Lua references, and starts a new Lua state.
 * Fighter and Target then build GameObjects with collider children on named layers and attach
 * their Lua modules. Each hit reaches Main's __HitCallback, which appends every struck module's id
 * or name to hits and keeps the call's details in last. FrameLoop steps frames; several asserts
 * imply 60 steps make one second.
 */
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class CombatTests
	{
		/// <summary>
		/// __HitCallback records t[i].id when set and t[i].name otherwise. Targets get an id, while
		/// the fighter's module only has a name. When a test has published combo, the callback also
		/// adds n to its counter.
		/// </summary>
		const string Main = @"
hits = {}
function __HitCallback(t, n, sender, times, kind, stay, path, back, anim)
  for i = 1, n do hits[#hits + 1] = t[i].id or t[i].name end
  last = { n = n, sender = sender.name, kind = kind, stay = stay, path = path }
  if combo then combo:add_hit_num(n) end
end
";
		/// <summary>
		/// Each handler only stores an argument or a count in a global, showing which Lua method an
		/// event reached. OnGetTargetPlayEffectConnect returns the beam_target global that the beam
		/// test sets.
		/// </summary>
		const string FighterLua = @"
local M = { name = 'fighter' }
function M:OnAnimationShurikenAttack(remote, path) shuriken = path end
function M:OnAnimatioPlayAttackEffect(effect, i, f) effect_int = i end
function M:mCustomEvent(evt) custom = (custom or 0) + 1 end
function M:OnGetTargetPlayEffectConnect(cast, scene, target, evt) return beam_target end
return M
";
		/// <summary>
		/// caught ends up as the sender's module name and the kind, such as "fighter:1".
		/// </summary>
		const string TargetLua = @"
local M = { name = 'target' }
function M:OnCatched(catcher, sender, time, kind) caught = sender.name .. ':' .. kind end
return M
";

		// The game started on a data folder with the fighter and target modules and a placeholder effect.
		static void StartGame()
		{
			string folder = Game.MakeDataFolder(Main);
			Game.WriteFile(folder, "Scripts/Fighter.lua", FighterLua);
			Game.WriteFile(folder, "Scripts/Target.lua", TargetLua);
			// KHitManager keeps Lua references for the life of the process; each test has a new Lua state.
			KHitManager.CollidedTable = null;
			// HandlerFunc is not public, so reflection is the only way to reset it.
			typeof(KHitManager).GetField("HandlerFunc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Game.StartIn(folder);
		}

		static GameObject Child(GameObject parent, string name, Vector3 local)
		{
			GameObject go = new GameObject(name);
			// The parent is set first, so localPosition is measured from the parent.
			go.transform.parent = parent.transform;
			go.transform.localPosition = local;
			return go;
		}

		// Faces left (not flipped); its attack box spans x-2..x, its fire node is 0.5 in front.
		static KLuaAnimationEvent Fighter(float x)
		{
			GameObject go = new GameObject("fighter");
			go.transform.position = new Vector3(x, 0f, 0f);
			BoxCollider2D box = Child(go, "attackcollider", Vector3.zero).AddComponent<BoxCollider2D>();
			box.size = new Vector2(2f, 2f);
			box.center = new Vector2(-1f, 0f);
			Child(go, "fire", new Vector3(-0.5f, 0f, 0f));
			KLuaAnimationEvent fighter = go.AddComponent<KLuaAnimationEvent>();
			fighter.ModuleName = "root";
			fighter.SetScriptPath("Scripts/Fighter");
			fighter.SetSelfAndColliderLayer("Fly");
			fighter.AddOppoBodyColliderLayer("Player Walker");
			return fighter;
		}

		/// <summary>
		/// The body is 1 wide and 2 high, centred on x. The id copied into the module table is what
		/// hits records for it.
		/// </summary>
		static KLuaReferenceBehavior Target(string name, float x, string layer)
		{
			GameObject go = new GameObject(name);
			go.transform.position = new Vector3(x, 0f, 0f);
			GameObject body = Child(go, "bodycollider", Vector3.zero);
			body.AddComponent<BoxCollider2D>().size = new Vector2(1f, 2f);
			body.layer = LayerMask.NameToLayer(layer);
			KLuaReferenceBehavior target = go.AddComponent<KLuaReferenceBehavior>();
			target.ModuleName = "root";
			target.SetScriptPath("Scripts/Target");
			target.GetModuleTable()["id"] = name;
			return target;
		}

		/// <summary>
		/// functionName picks the handler that FireAnimationEvent invokes; the other fields are
		/// passed through unchanged.
		/// </summary>
		static AnimationEvent Event(string name, string s, int i = 0, float f = 0f)
		{
			AnimationEvent evt = new AnimationEvent();
			evt.functionName = name;
			evt.stringParameter = s;
			evt.intParameter = i;
			evt.floatParameter = f;
			return evt;
		}

		static List<object> Hits()
		{
			return KUtil.Table2List((LuaTable)Game.Get("hits"));
		}

		// A flying prefab that touches bodies: a small trigger box on a weightless body.
		static void RegisterProjectile(string path)
		{
			GameObject prefab = new GameObject(path);
			prefab.AddComponent<BoxCollider2D>().isTrigger = true;
			prefab.AddComponent<Rigidbody2D>().gravityScale = 0f;
			prefab.SetActive(false);
			// Resources.Register lets Resources.Load and the pool find the inactive prefab under
			// this path.
			Resources.Register(path, prefab);
		}

		[Fact]
		public void AnimationEventsHitPlayEffectsAndForwardToLua()
		{
			StartGame();
			KLuaAnimationEvent fighter = Fighter(0f);
			// The target's body spans -2..-1 and overlaps the attack box -2..0.
			Target("target", -1.5f, "Player Walker");

			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimatioAttackHit", "fx/hit,0.3,0,1", 2));
			Assert.Equal(new object[] { "target" }, Hits().ToArray());
			LuaTable last = (LuaTable)Game.Get("last");
			Assert.Equal("fighter", last["sender"]);
			// The event's int 2 arrives as kind, as a double because it comes from Lua.
			Assert.Equal(2.0, last["kind"]);
			Assert.Equal("fx/hit", last["path"]);

			GameObject prefab = new GameObject("slash");
			prefab.AddComponent<KLuaAnimationEvent>();
			prefab.SetActive(false);
			Resources.Register("fx/slash", prefab);
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimatioPlayAttackEffect", "fx/slash", 7));
			Assert.Equal(7.0, Game.Get("effect_int"));
			// Only the spawned copy of the slash prefab has CacheOnDestroy set, which tells it
			// apart from the prefab.
			GameObject slash = System.Array.Find(Object.FindObjectsOfType<KLuaAnimationEvent>(), e => e.CacheOnDestroy).gameObject;
			Assert.Equal(0f, slash.transform.position.x);
			Assert.True(slash.GetComponent<KSortingLayerBehavior>() != null);

			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnCustomEvent", "x"));
			Assert.Equal(1.0, Game.Get("custom"));
			// "1,2" lands at (-1,2), not (1,2): for the unflipped, left-facing fighter the x
			// offset is mirrored.
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationSetPosition", "1,2"));
			Assert.Equal(new Vector3(-1f, 2f, 0f), fighter.transform.position);
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationFlip", ""));
			Assert.True(KUtil.IsHorizontalFlip(fighter.gameObject));

			// An empty file is enough for the sound to load by its Resources path.
			Game.WriteFile(Application.dataPath, "Resources/sfx/punch.wav", "");
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimatioPlaySound", "sfx/punch"));
			AudioSource[] sources = GameObject.Find("KSoundManager").GetComponents<AudioSource>();
			Assert.Contains(sources, s => s.isPlaying && s.clip.name == "punch");
		}

		[Fact]
		public void HitTestKeepsToTheOpponentLayersAndCollectsEveryLayer()
		{
			StartGame();
			KLuaAnimationEvent fighter = Fighter(0f);
			// Walker's body (-1.5..-0.5) is hit. Flyer is on Fly, not an opponent layer, and far
			// at -5 is out of reach, so the count is 1.
			Target("walker", -1f, "Player Walker");
			Target("flyer", -1.5f, "Fly");
			Target("far", -5f, "Player Walker");

			Assert.True(KHitManager.TestHit(fighter, false));
			Assert.Equal(1, KHitManager.CollidedCount);

			// A Lua number reaches the layer-number overload.
			Game.Lua.GetLua()["fighter"] = fighter;
			Game.Run("fighter:AddOppoBodyColliderLayer(9)");
			// The list holds masks: 256 is bit 8 for Player Walker and 512 is bit 9. The fighter
			// and flyer joining the hits below show that layer 9 is Fly.
			Assert.Equal(new List<int> { 256, 512 }, fighter.OppoBodyColliderLayers);
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationMutiAttackHit", "", 3));
			// One query per layer, in order; the fighter's own attack box is on Fly as well.
			Assert.Equal(new object[] { "walker", "fighter", "flyer" }, Hits().ToArray());

			// CatchColliders gathers every opponent layer too (it kept only the last one).
			GameObject catchBox = Child(fighter.gameObject, "catch", Vector3.zero);
			BoxCollider2D box = catchBox.AddComponent<BoxCollider2D>();
			box.size = new Vector2(2f, 2f);
			box.center = new Vector2(-1f, 0f);
			// The three are walker's body, the fighter's attack box and flyer's body.
			Assert.Equal(3, KHitManager.CatchColliders(catchBox, fighter.OppoBodyColliderLayers).Length);

			fighter.ClearOppoBodyColliderLayer();
			// With no opponent layers left, nothing can be hit.
			Assert.False(KHitManager.TestHit(fighter, false));
		}
		[Fact]
		public void ShurikenFliesHitsAndComesBackToThePool()
		{
			StartGame();
			RegisterProjectile("fx/dart");
			KLuaAnimationEvent fighter = Fighter(0f);
			Target("target", -3f, "Player Walker");
			// Touched by the dart at launch, before its first Update.
			Target("near", -1.5f, "Player Walker");

			// Speed 10 becomes SpeedX -10 because the fighter faces left. The last field reaches
			// Lua as the shuriken path, and the int 4 becomes the hit kind.
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationShurikenAttackFire", "fx/dart,10,0,0.5,,fx/boom", 4));
			Assert.Equal("fx/boom", Game.Get("shuriken"));
			KProjectile dart = Object.FindObjectOfType<KProjectile>();
			Assert.Equal(-10f, dart.SpeedX);
			// 20 frames at 10 a second carry the dart about 3.3 along, past the target at -3.
			FrameLoop.Run(20);
			Assert.Equal(new object[] { "near", "target" }, Hits().ToArray());
			Assert.Equal(4.0, ((LuaTable)Game.Get("last"))["kind"]);
			Assert.Equal("fx/boom", ((LuaTable)Game.Get("last"))["path"]);
			Assert.True(dart.transform.position.x < -3f);
			FrameLoop.Run(60);
			// Back near the sender (2 short of it), then parked in the pool.
			Assert.False(dart.gameObject.activeInHierarchy);
			Assert.True(dart.transform.position.x > -3f);
		}

		[Fact]
		public void CatchPathCatchesOrComesBackAtBackSpeed()
		{
			StartGame();
			RegisterProjectile("fx/hook");
			KLuaAnimationEvent fighter = Fighter(0f);
			KLuaReferenceBehavior target = Target("target", -5f, "Player Walker");

			// Outward speed 10 covers the 5 to the target in about 30 frames.
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationRemoteCatchFire", "fx/hook,10,0,1,5,0"));
			FrameLoop.Run(30);
			Assert.Equal("fighter:1", Game.Get("caught"));
			float caughtAt = target.transform.position.x;
			FrameLoop.Run(10);
			// The caught target is pulled back toward the fighter, so its x grows.
			Assert.True(target.transform.position.x > caughtAt);

			// A miss turns back at BackSpeed (5 a second), not at the outward 10.
			Object.Destroy(target.gameObject);
			// These 60 frames let the first hook finish before a second is fired.
			FrameLoop.Run(60);
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationRemoteCatchFire", "fx/hook,10,0,0.2,5,0"));
			KProjectile hook = System.Array.Find(Object.FindObjectsOfType<KProjectile>(), p => p.gameObject.activeInHierarchy);
			FrameLoop.Run(14);
			float x = hook.transform.position.x;
			FrameLoop.Step();
			// By frame 14 the hook is coming back, so one step moves it 5/60 toward the fighter.
			Assert.Equal(5f / 60f, hook.transform.position.x - x, 3);
		}
		[Fact]
		public void HurtTextFloatsOnTheUICameraFromItsOwnCopyOfThePoints()
		{
			StartGame();
			KLuaAnimationEvent fighter = Fighter(0f);
			Game.Run("info = { attack_result = 2, hurt = 99, start_y = 1 }");
			fighter.PlayHurtTxt((LuaTable)Game.Get("info"));
			UILabel[] labels = GameObject.Find("UI Camera").GetComponentsInChildren<UILabel>();
			// The text strings are compared as they stand.
			Assert.Equal(new[] { "EB", "\n99" }, System.Array.ConvertAll(labels, l => l.text));
			// The crit label and its number were given the same list, moved 0.1 down in between.
			Assert.True(labels[0].transform.position.y > labels[1].transform.position.y);
			// After 70 frames both labels are gone from the UI camera.
			FrameLoop.Run(70);
			Assert.Empty(GameObject.Find("UI Camera").GetComponentsInChildren<UILabel>());
		}

		[Fact]
		public void ComboCounterCountsHitsAndHidesWhenTheBarRunsOut()
		{
			StartGame();
			KLuaAnimationEvent fighter = Fighter(0f);
			Target("target", -1.5f, "Player Walker");
			GameObject hud = new GameObject("combo");
			KComboHitContrl combo = hud.AddComponent<KComboHitContrl>();
			combo.number_hits = hud;
			combo.number_hits_txt = new GameObject("txt", typeof(UILabel));
			combo.number_hit_time_slider = new GameObject("bar", typeof(UISlider));
			Game.Lua.GetLua()["combo"] = combo;
			// Each of the three hits runs combo:add_hit_num through Main's callback.
			for (int i = 0; i < 3; i++)
				FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimatioAttackHit", "fx/hit,0.3,0,1", 2));
			FrameLoop.Run(3);
			Assert.True(combo.is_visible);
			Assert.Equal("3", combo.number_hits_txt.GetComponent<UILabel>().text);
			Assert.Equal(3, combo.max_hit);
			// With no further hits, 100 frames empty the timer bar and hide the counter.
			FrameLoop.Run(100);
			Assert.False(combo.is_visible);
		}

		[Fact]
		public void BeamStretchesFromTheFireNodeToTheBodyThenShowsTheAttackAtTheTarget()
		{
			StartGame();
			foreach (string path in new[] { "fx/beam", "fx/warn", "fx/atk", "fx/area" })
			{
				GameObject prefab = new GameObject(path);
				prefab.SetActive(false);
				Resources.Register(path, prefab);
			}
			// A beam sprite 2 wide, drawn from its left end.
			((GameObject)Resources.Load("fx/beam")).AddComponent<SpriteRenderer>().sprite = Sprite.Create(null, new Rect(0, 0, 200, 10), new Vector2(0f, 0.5f));
			KLuaAnimationEvent fighter = Fighter(0f);
			KLuaReferenceBehavior target = Target("target", -3.7f, "Player Walker");
			target.transform.position = new Vector3(-3.7f, 2.4f, 0f);
			Game.Lua.GetLua()["beam_target"] = target.gameObject;

			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationPlayEffectConnectToTarget", "fx/beam,0.5,fx/warn,fx/atk,fx/area"));
			KConnectEffectComponent beam = Object.FindObjectOfType<KConnectEffectComponent>();
			FrameLoop.Step();
			// From the fire node (-0.5,0) to the body (-3.7,2.4): 4 long, so twice the sprite, pointing there.
			Assert.Equal(new Vector3(-0.5f, 0f, 0f), beam.transform.position);
			Assert.Equal(2f, beam.transform.localScale.x, 3);
			// The offset (-3.2, 2.4) divided by its length 4 gives (-0.8, 0.6). The sprite's
			// -right axis points along it.
			Assert.True(Vector3.Distance(-beam.transform.right, new Vector3(-0.8f, 0.6f, 0f)) < 0.001f);
			Assert.Equal(target.transform.position, beam.warningEffect.transform.position);
			Assert.False(beam.attackEffect.activeSelf);
			FrameLoop.Run(40);
			// Unity's == reports the destroyed component as null, yet its attackEffect field can
			// still be read.
			Assert.True(beam == null);
			Assert.True(beam.attackEffect.activeSelf);
			Assert.Equal(target.transform.position, beam.attackEffect.transform.position);

			// The target destroyed under a live beam: its attack effect goes back to the pool.
			FrameLoop.FireAnimationEvent(fighter.gameObject, Event("OnAnimationPlayEffectConnectToTarget", "fx/beam,0,fx/warn,fx/atk,fx/area"));
			GameObject attack = Object.FindObjectOfType<KConnectEffectComponent>().attackEffect;
			FrameLoop.Step();
			Object.Destroy(target.gameObject);
			FrameLoop.Run(2);
			// Fetching the same instance back shows the attack effect was returned to the pool.
			Assert.Same(attack, KResourcePool.FetchGameObject("fx/atk"));
		}

		[Fact]
		public void ShakeSwingsAfterItsDelayThenStandsWhereItWas()
		{
			StartGame();
			GameObject go = new GameObject("shaken");
			go.transform.position = new Vector3(1f, 0f, 0f);
			Game.Lua.GetLua()["shake"] = go.AddComponent<ShakeObject>();
			Game.Run("shake.Times = 2; shake.Strength = 0.5; shake.Duration = 0.2; shake.Delay = 0.1; shake.IsVertical = true");
			List<float> ys = new List<float>();
			for (int i = 0; i < 40; i++)
			{
				FrameLoop.Step();
				// Only changes of y are kept, so the list shows each swing once.
				if (ys.Count == 0 || ys[ys.Count - 1] != go.transform.position.y) ys.Add(go.transform.position.y);
				Assert.Equal(1f, go.transform.position.x);
				// The first five frames fall within the 0.1 s delay and leave y at 0.
				Assert.True(i > 4 || go.transform.position.y == 0f);
			}
			// Two times 0.5 up and down, then back to the starting y of 0.
			Assert.Equal(new[] { 0f, 0.5f, -0.5f, 0.5f, -0.5f, 0f }, ys.ToArray());
		}

		[Fact]
		public void SoundPlaysMusicAndEffectsAtTheirVolumesAndResumesAfterPause()
		{
			StartGame();
			Game.WriteFile(Application.dataPath, "Resources/music/town.ogg", "");
			Game.WriteFile(Application.dataPath, "Resources/sfx/kick.wav", "");
			Game.Run(@"S = Jalledex.KSoundManager.Instance
S.IsMusicEnable = true; S.IsEffectEnable = true; S.MainVolume = 0.5; S.MusicVolume = 0.8; S.EffectVolume = 0.4
S:PlayMusic('music/town'); S:PlayEffect('sfx/kick'); S:Pause()");
			AudioSource[] sources = GameObject.Find("KSoundManager").GetComponents<AudioSource>();
			// The looping source is the music and the other one is the effect.
			AudioSource music = System.Array.Find(sources, s => s.loop), kick = System.Array.Find(sources, s => !s.loop);
			Assert.Equal("town", music.clip.name);
			Assert.Equal("kick", kick.clip.name);
			// The main volume scales each channel: 0.5 × 0.8 = 0.4 for music and 0.5 × 0.4 = 0.2
			// for the effect.
			Assert.Equal(0.4f, music.volume, 3);
			Assert.Equal(0.2f, kick.volume, 3);
			Assert.False(music.isPlaying || kick.isPlaying);
			Game.Run("S:Resume()");
			Assert.True(music.isPlaying && kick.isPlaying);
			Game.Run("S.IsMusicEnable = false; S.IsEffectEnable = false; S:PlayEffect('sfx/kick')");
			// Disabling both stops playback, and PlayEffect does not restart the effect.
			Assert.False(music.isPlaying || kick.isPlaying);
			Game.Run("S.IsMusicEnable = true; S.IsEffectEnable = true; S.MainVolume = 1; S.MusicVolume = 1; S.EffectVolume = 1");
			// Re-enabling music starts the music source again.
			Assert.True(music.isPlaying);
		}
	}
}
