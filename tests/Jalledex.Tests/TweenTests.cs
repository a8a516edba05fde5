/*
 * Drives Jalledex.KTween from Lua on real frames and checks where values end up: positions,
 * chains, eased and looping curves, relative targets, several properties at once, shader floats,
 * named members, ARGB sprite tints, and tweens whose object dies. Each test puts objects into Lua
 * globals, steps FrameLoop for a span of game time and compares within a tolerance, counting
 * callbacks through the Lua global calls.
 */
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class TweenTests
	{
		/// <summary>
		/// Largest distance allowed between expected and actual vectors in AssertNear.
		/// </summary>
		const float Tolerance = 0.02f;

		// A started game with a fresh object handed to Lua as the global `go`.
		static GameObject StartWithObject()
		{
			Game.Start();
			GameObject go = new GameObject("go");
			Game.Lua.GetLua()["go"] = go;
			// done bumps the Lua counter calls, so each test can count how many callbacks ran.
			Game.Run("KTween = Jalledex.KTween calls = 0 function done() calls = calls + 1 end");
			return go;
		}

		static double Calls()
		{
			// Lua numbers come back as double, hence the cast.
			return (double)Game.Get("calls");
		}

		static void RunSeconds(float seconds)
		{
			// Rounds a span of game time to whole frames: 0.5 s is 30 frames when FixedDeltaTime
			// is 1/60 s.
			FrameLoop.Run(Mathf.RoundToInt(seconds / FrameLoop.FixedDeltaTime));
		}

		static void AssertNear(Vector3 expected, Vector3 actual)
		{
			Assert.True(Vector3.Distance(expected, actual) < Tolerance, "expected " + expected + " but was " + actual);
		}

		[Fact]
		public void PositionTweenReachesEndAndCallsBack()
		{
			GameObject go = StartWithObject();
			Game.Run("KTween.Begin3f(go, KTween.Position, 1, 4, 2, 0, done, 0)");
			RunSeconds(0.5f);
			// Half of the one-second tween from the origin towards (4, 2, 0) puts the object
			// halfway, at (2, 1, 0); no callback yet.
			AssertNear(new Vector3(2, 1, 0), go.transform.position);
			Assert.Equal(0.0, Calls());
			RunSeconds(0.6f);
			// 1.1 s is past the end: the object sits on the target and done has run once.
			AssertNear(new Vector3(4, 2, 0), go.transform.position);
			Assert.Equal(1.0, Calls());
		}

		[Fact]
		public void ChainPlaysValuesInOrder()
		{
			GameObject go = StartWithObject();
			Game.Run("KTween.Chain3f(go, KTween.Position, {0.5, 0.5}, {{x=1, y=0, z=0}, {x=1, y=1, z=0}}, done)");
			RunSeconds(0.5f);
			AssertNear(new Vector3(1, 0, 0), go.transform.position);
			RunSeconds(0.6f);
			AssertNear(new Vector3(1, 1, 0), go.transform.position);
			// The callback runs once for the whole chain, not once per step.
			Assert.Equal(1.0, Calls());

			// Number values: a fade out and back in.
			UIWidget widget = go.AddComponent<UIWidget>();
			Game.Run("KTween.Chain(go, KTween.UIAlpha, {0.5, 0.5}, {0, 1}, done)");
			RunSeconds(0.5f);
			Assert.Equal(0f, widget.alpha, 2);
			RunSeconds(0.6f);
			Assert.Equal(1f, widget.alpha, 2);
			Assert.Equal(2.0, Calls());
		}

		[Fact]
		public void EaseAndLoopCodesMapToTheirCurves()
		{
			StartWithObject();
			GameObject quad = new GameObject("quad"), restart = new GameObject("restart"), pingPong = new GameObject("pingPong"), once = new GameObject("once");
			Game.Lua.GetLua()["quad"] = quad;
			Game.Lua.GetLua()["restart"] = restart;
			Game.Lua.GetLua()["pingPong"] = pingPong;
			Game.Lua.GetLua()["once"] = once;
			Game.Run(@"KTween.Begin3f(quad, KTween.Position, 1, 8, 0, 0, nil, 0, 1, KTween.DefaultLoop, KTween.QuadIn, false)
				KTween.Begin3f(restart, KTween.Position, 1, 8, 0, 0, nil, 0, 2, KTween.LoopFromBegin, KTween.Linear, false)
				KTween.Begin3f(pingPong, KTween.Position, 1, 8, 0, 0, nil, 0, 2, KTween.LoopPingPong, KTween.Linear, false)
				KTween.Begin3f(once, KTween.Position, 1, 8, 0, 0, done, 0.5, 1, KTween.LoopNone, KTween.Linear, false)");
			RunSeconds(0.5f);
			// QuadIn at half time covers a quarter of the way: 0.25 × 8 = 2.
			Assert.Equal(2f, quad.transform.position.x, 1);
			// once has a 0.5 s delay, so it has not moved yet.
			Assert.Equal(0f, once.transform.position.x, 2);
			RunSeconds(0.75f);
			// At 1.25 s the restart loop is 0.25 s into its second pass (2), while ping-pong is
			// 0.25 s into its way back: 8 − 2 = 6.
			Assert.Equal(2f, restart.transform.position.x, 1);
			Assert.Equal(6f, pingPong.transform.position.x, 1);
			RunSeconds(0.35f);
			// once ends at 0.5 s delay + 1 s = 1.5 s, before the 1.6 s elapsed; it is the only
			// tween given done.
			Assert.Equal(8f, once.transform.position.x, 2);
			Assert.Equal(1.0, Calls());
		}

		[Fact]
		public void RelativeValuesAddToTheStart()
		{
			GameObject go = StartWithObject();
			go.transform.position = new Vector3(1, 1, 0);
			Game.Run(@"KTween.Begin3f(go, KTween.Position, 0.5, 2, 0, 0, nil, 0, 1, KTween.DefaultLoop, KTween.Linear, true)
				context.ScreenScale = 2
				KTween.Begin(context, 'ScreenScale', 0.5, 3, nil, 0, 1, KTween.DefaultLoop, KTween.Linear, true)");
			RunSeconds(0.6f);
			// Relative targets add to the start: x 1 + 2 = 3, and ScreenScale 2 + 3 = 5, read back
			// through KEngine.Instance.
			AssertNear(new Vector3(3, 1, 0), go.transform.position);
			Assert.Equal(5f, KEngine.Instance.ScreenScale, 3);
		}

		[Fact]
		public void TweensScaleRotateFadeAndPushObjects()
		{
			GameObject go = StartWithObject();
			UIWidget widget = go.AddComponent<UIWidget>();
			Rigidbody2D body = go.AddComponent<Rigidbody2D>();
			Game.Run(@"KTween.Begin3f(go, KTween.Scale, 0.5, 2, 3, 1)
				KTween.Begin3f(go, KTween.LocalRotation, 0.5, 0, 90, 0)
				KTween.Begin(go, KTween.UIAlpha, 0.5, 0.2)
				KTween.Begin2f(go, KTween.RigidBody2DVel, 0.5, 4, 0)");
			// Four tweens on different properties of one object run side by side and all reach
			// their targets.
			RunSeconds(0.6f);
			AssertNear(new Vector3(2, 3, 1), go.transform.localScale);
			Assert.Equal(90f, go.transform.localEulerAngles.y, 1);
			Assert.Equal(0.2f, widget.alpha, 3);
			Assert.Equal(4f, body.velocity.x, 3);

			// A shader float on a material, and a named Vector3 member keeps its z.
			Material material = new Material((Shader)null);
			material.SetFloat("_Flash", 0f);
			KUIFollowTarget follow = new GameObject("follow").AddComponent<KUIFollowTarget>();
			Game.Lua.GetLua()["material"] = material;
			Game.Lua.GetLua()["follow"] = follow;
			Game.Run(@"KTween.Begin(material, '_Flash', 0.5, 1)
				KTween.Begin3f(follow, 'Offset', 0.5, 1, 2, 3)");
			RunSeconds(0.6f);
			Assert.Equal(1f, material.GetFloat("_Flash"), 3);
			AssertNear(new Vector3(1, 2, 3), follow.Offset);
		}

		[Fact]
		public void TweensEndWithTheirObject()
		{
			GameObject go = StartWithObject();
			// A destroyed object reaches KTween as nil: the callback runs at once.
			Object.Destroy(go);
			// Object.Destroy takes effect at the end of the frame, so one step is needed before go
			// reads as destroyed.
			FrameLoop.Step();
			Game.Run("KTween.Begin3f(go, KTween.Position, 1, 4, 0, 0, done, 0)");
			Assert.Equal(1.0, Calls());

			// Destroyed mid-tween: the tween ends with it and never calls back.
			GameObject dying = new GameObject("dying");
			Game.Lua.GetLua()["dying"] = dying;
			Game.Run("KTween.Begin3f(dying, KTween.Position, 1, 4, 0, 0, done, 0)");
			// Starting a tween adds a KTweenAutoDestroy holding it to the tweened object.
			Assert.NotNull(dying.GetComponent<KTweenAutoDestroy>().tween);
			RunSeconds(0.5f);
			Object.Destroy(dying);
			RunSeconds(1f);
			Assert.Equal(1.0, Calls());

			// Killed by its object: it stops where it is.
			GameObject moving = new GameObject("moving");
			Game.Lua.GetLua()["moving"] = moving;
			Game.Run("KTween.Begin3f(moving, KTween.Position, 1, 4, 0, 0, done, 0)");
			RunSeconds(0.5f);
			Game.Run("KTween.DestroyTweensWithTarget(moving)");
			float x = moving.transform.position.x;
			RunSeconds(1f);
			// The position read right after the kill is unchanged a second later, and calls stays
			// 1.
			Assert.Equal(x, moving.transform.position.x);
			Assert.Equal(1.0, Calls());
		}

		[Fact]
		public void SpriteTintReachesArgbColorAndCallsBack()
		{
			GameObject go = StartWithObject();
			SpriteRenderer body = go.AddComponent<SpriteRenderer>();
			GameObject arm = new GameObject("arm");
			arm.transform.parent = go.transform;
			SpriteRenderer armSprite = arm.AddComponent<SpriteRenderer>();
			Game.Run("KTween.BeginSpriteColor(go, 1, 0, 0x80FF0000, done)");
			RunSeconds(1.1f);
			// 0x80FF0000 read as ARGB: alpha 0x80 = 128, red full, green and blue zero.
			Color red = new Color(1, 0, 0, 128 / 255f);
			Assert.Equal(red, body.color);
			// The child's sprite is tinted too.
			Assert.Equal(red, armSprite.color);
			Assert.Equal(1.0, Calls());
		}

		[Fact]
		public void SpriteTintPingPongsWithoutCallback()
		{
			GameObject go = StartWithObject();
			SpriteRenderer sprite = go.AddComponent<SpriteRenderer>();
			// With useSpriteColor both ends are tinted by the sprite's own grey.
			GameObject grey = new GameObject("grey");
			SpriteRenderer greySprite = grey.AddComponent<SpriteRenderer>();
			greySprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			grey.AddComponent<KTweenSpriteColor>().useSpriteColor = true;
			Game.Lua.GetLua()["grey"] = grey;
			Game.Run("KTween.SpriteColorFromTo(go, KTween.LoopPingPong, 1, 0, 0xFF000000, 0xFFFFFFFF, done)"
				+ " KTween.SpriteColorFromTo(grey, KTween.LoopPingPong, 1, 0, 0xFFFFFFFF, 0xFFFF0000, nil)");
			RunSeconds(0.5f);
			// Ping-pong from black to white over 1 s: red is 0.5 halfway, about 1 at 1.02 s and
			// back near 0 at 2.02 s.
			Assert.Equal(0.5f, sprite.color.r, 1);
			Assert.Equal(0.5f, greySprite.color.r, 2);
			// grey's ends are multiplied by its own 0.5 grey, so white to red runs from (0.5, 0.5,
			// 0.5) to (0.5, 0, 0): halfway red stays 0.5 and green is 0.25.
			Assert.Equal(0.25f, greySprite.color.g, 1);
			RunSeconds(0.52f);
			Assert.Equal(1f, sprite.color.r, 1);
			RunSeconds(1.0f);
			Assert.Equal(0f, sprite.color.r, 1);
			// A ping-pong tween never finishes, so done is never called.
			Assert.Equal(0.0, Calls());
		}
	}
}
