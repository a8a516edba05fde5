/*
 * Tests KMoveBehavior driven through KLuaReferenceBehavior: stick input with a dead zone, MoveTo
 * with arrival callbacks, jumps, a KJoystick and animator state handlers. StartWithHero builds a
 * hero with an Animator in the run state, a gravity-free Rigidbody2D and a KMoveBehavior.
 * SetMoveBehaviorModule links it to the Hero.lua table, so speed, position, grounding and facing
 * appear in that table where Lua can read them.
 */
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class MovementTests
	{
		/// <summary>
		/// move_speed and position start as tables that the linked mover keeps up to date.
		/// </summary>
		const string HeroLua = @"
local M = { move_speed = { x = 0, y = 0 }, position = {} }
return M
";

		// A walker at (0,0) in the run state, moved by KMoveBehavior and reached from Lua as the global hero.
		static KLuaReferenceBehavior StartWithHero()
		{
			string folder = Game.MakeDataFolder("");
			Game.WriteFile(folder, "Scripts/Hero.lua", HeroLua);
			Game.StartIn(folder);
			GameObject go = new GameObject("hero");
			go.AddComponent<Animator>().Play("run");
			// With gravity at 0, the body moves only when the mover drives it.
			go.AddComponent<Rigidbody2D>().gravityScale = 0f;
			go.AddComponent<KMoveBehavior>();
			KLuaReferenceBehavior hero = go.AddComponent<KLuaReferenceBehavior>();
			hero.SetScriptPath("Scripts/Hero");
			hero.SetMoveBehaviorModule(hero.GetModuleTable());
			Game.Lua.GetLua()["hero"] = hero;
			FrameLoop.Step();
			return hero;
		}

		static object Lua(string expr)
		{
			Game.Run("result = " + expr);
			return Game.Get("result");
		}

		[Fact]
		public void StickAndAutoMoveDriveTheBodyAndKeepLuaInStep()
		{
			KLuaReferenceBehavior hero = StartWithHero();
			// Speeds are 3 on x and 2 on y. A full right stick gives velocity (3, 0), turns the
			// hero to face right and flips it horizontally.
			Game.Run("hero:SetMoveSpeed(3, 2); hero:Move(1, 0)");
			FrameLoop.Run(2);
			Assert.Equal(new Vector2(3f, 0f), hero.rigidbody2D.velocity);
			Assert.Equal(true, Lua("hero:GetModuleTable().facing_right"));
			Assert.True(KUtil.IsHorizontalFlip(hero.gameObject));
			Assert.Equal(3.0, Lua("hero:GetModuleTable().move_speed.x"));

			// A stick inside the dead zone is no input.
			Game.Run("hero:Move(0.05, -0.05)");
			// Components of 0.05 fall inside the dead zone, so no manual move is recorded.
			Assert.False(hero.HasManualMove());

			// After arriving at (-2, 1), the callback gets the hero's GameObject, the hero faces
			// left and its velocity is zero.
			Game.Run("hero:MoveTo(-2, 1, function(go) arrived = go end)");
			FrameLoop.Run(120);
			Assert.Equal(hero.gameObject, Game.Get("arrived"));
			Assert.True(Vector3.Distance(hero.transform.position, new Vector3(-2f, 1f, 0f)) < 0.3f);
			Assert.Equal(false, Lua("hero:GetModuleTable().facing_right"));
			Assert.Equal(Vector2.zero, hero.rigidbody2D.velocity);

			// An arrival callback starts the next move.
			Game.Run("hero:MoveTo(0, 1, function(go) hero:MoveTo(0, 0, function(g) back = g end) end)");
			FrameLoop.Run(120);
			Assert.Equal(hero.gameObject, Game.Get("back"));
			Assert.True(Vector3.Distance(hero.transform.position, Vector3.zero) < 0.3f);
		}

		[Fact]
		public void JumpLandsOnTheTakeOffRowAndAStoppedMoveStaysStopped()
		{
			KLuaReferenceBehavior hero = StartWithHero();
			GameObject shadow = new GameObject("shadow");
			shadow.AddComponent<KShadowFollowTarget>().SetTarget(hero.gameObject);
			// The hero is already walking toward (4, 0) when it jumps.
			Game.Run("hero:SetMoveSpeed(3, 2); hero:MoveTo(4, 0, nil)");
			FrameLoop.Run(10);

			Game.Run("hero:Jump(0, 300, 1)");
			Assert.Equal(false, Lua("hero:GetModuleTable().position.grounded"));
			FrameLoop.Run(10);
			Assert.True(hero.transform.position.y > 0.5f);
			// The shadow follows the hero along the ground row, so it stays at y 0 while the hero
			// is in the air.
			Assert.Equal(0f, shadow.transform.position.y);
			// Stopped in the air: after landing it must not walk off (it used to head for (0,0)).
			Game.Run("hero:StopAutoMoving()");
			KMoveBehavior move = hero.GetComponent<KMoveBehavior>();
			// The loop is capped at 200 steps, so a hero that never lands fails the asserts
			// instead of looping forever.
			for (int i = 0; i < 200 && !move.grounded; ++i) FrameLoop.Step();
			Assert.Equal(true, Lua("hero:GetModuleTable().position.grounded"));
			Assert.Equal(0f, hero.transform.position.y);
			float x = hero.transform.position.x;
			FrameLoop.Run(30);
			// After landing, x does not change over 30 frames, showing the stopped move stays
			// stopped.
			Assert.Equal(x, hero.transform.position.x, 3);
			Assert.Equal(Vector2.zero, hero.rigidbody2D.velocity);
		}

		[Fact]
		public void JoystickMovesThePlayerWhilePressed()
		{
			KLuaReferenceBehavior hero = StartWithHero();
			hero.SetMoveSpeed(3f, 2f);
			GameObject pad = new GameObject("joystick");
			// The 10 by 10 collider catches the press. The background is dimmed to 0.3 and goes to
			// 1 while pressed.
			pad.AddComponent<BoxCollider>().size = new Vector3(10f, 10f, 1f);
			UIWidget bg = new GameObject("bg").AddComponent<UIWidget>();
			bg.alpha = 0.3f;
			KJoystick stick = pad.AddComponent<KJoystick>();
			stick.SetRadius(1f, 0.2f);
			stick.bgObject = bg;
			stick.pressAlpha = 1f;
			Game.Lua.GetLua()["stick"] = stick;
			Game.Run("stick:SetPlayer(hero:GetModuleTable().gameObject)");

			// The press is 100 pixels right of the screen centre; with radius 1 it clamps to the
			// normalised direction (1, 0).
			Input.mousePosition = new Vector3(Screen.width / 2 + 100, Screen.height / 2, 0f);
			Input.SetMouseButton(0, true);
			FrameLoop.Run(3);
			Assert.Equal(new Vector2(1f, 0f), stick.normalizedPosition);
			Assert.Equal(1f, bg.alpha);
			// Full right on the stick times the x speed of 3 gives velocity (3, 0).
			Assert.Equal(new Vector2(3f, 0f), hero.rigidbody2D.velocity);

			Input.SetMouseButton(0, false);
			FrameLoop.Run(2);
			// Releasing the press restores the background alpha and stops the hero.
			Assert.Equal(0.3f, bg.alpha);
			Assert.Equal(Vector2.zero, hero.rigidbody2D.velocity);
		}

		[Fact]
		public void AnimatorStateChangeRunsExitThenEnterHandlers()
		{
			KLuaReferenceBehavior hero = StartWithHero();
			Game.Run(@"
log = {}
-- Unity 4 names a state's hash by its full path.
hero:AddAnimateStates({
  ['Base Layer.run'] = { onUpdate = function(m, t) updates = (updates or 0) + 1 end, onExit = function(m, t) log[#log + 1] = 'exit run' end },
  ['Base Layer.attack'] = { power = 7, onEnter = function(m, t) log[#log + 1] = 'enter attack ' .. t.power end },
})");
			FrameLoop.Run(2);
			Assert.True((double)Game.Get("updates") >= 1);
			// Switching state runs the old state's onExit before the new state's onEnter, and
			// onEnter gets its own table, hence power 7.
			Game.Run("hero:Play('attack')");
			FrameLoop.Step();
			LuaTable log = (LuaTable)Game.Get("log");
			Assert.Equal("exit run", log[1]);
			Assert.Equal("enter attack 7", log[2]);
			Assert.Equal("Base Layer.attack", Lua("hero:GetCurrentAnimateStateName()"));
			Assert.Equal(7.0, Lua("hero:GetCurrentAnimateStateTable().power"));
		}
	}
}
