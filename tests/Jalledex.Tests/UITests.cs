/*
 * Checks the UI helpers built on NGUI-style widgets: border stretching, tween players, rolling
 * numbers, sectioned bars, multi-wrap sliders, world-following elements, the KNGUIHelp calls,
 * pagers and path tweens. Most tests put components into Lua globals through SetGlobal, set them
 * up from Lua with Game.Run, then step FrameLoop by frames or by game seconds and read the widget
 * state back.
 */
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class UITests
	{
		static void SetGlobal(string name, object value)
		{
			// Writes straight into the Lua state's globals, so scripts run by Game.Run can reach
			// the object by that name.
			Game.Lua.GetLua()[name] = value;
		}

		static double Number(string name)
		{
			// Lua numbers come back boxed as double.
			return (double)Game.Get(name);
		}

		// Runs frames until `seconds` of game time have passed.
		static void RunSeconds(float seconds)
		{
			FrameLoop.Run(Mathf.RoundToInt(seconds / FrameLoop.FixedDeltaTime));
		}

		[Fact]
		public void StretchSizeFollowsTargetSize()
		{
			Game.Start();
			UIWidget self = new GameObject("frame").AddComponent<UIWidget>();
			KUIStretchSize stretch = self.gameObject.AddComponent<KUIStretchSize>();
			UIWidget target = new GameObject("content").AddComponent<UIWidget>();
			target.SetDimensions(100, 40);
			SetGlobal("stretch", stretch);
			SetGlobal("content", target.gameObject);
			Game.Run("stretch:SetTarget(content) stretch.BorderWidth = 20 stretch.BorderHeight = 6");
			// One frame applies the size: 100 + 20 = 120 wide, 40 + 6 = 46 high.
			FrameLoop.Step();
			Assert.Equal(120, self.width);
			Assert.Equal(46, self.height);

			target.SetDimensions(200, 50);
			// The frame keeps tracking the target: 200 + 20 and 50 + 6.
			FrameLoop.Step();
			Assert.Equal(220, self.width);
			Assert.Equal(56, self.height);
		}

		[Fact]
		public void TweenPlayerReplaysItsGroupTimesThenStops()
		{
			Game.Start();
			GameObject panel = new GameObject("panel");
			KTweenPlayer player = panel.AddComponent<KTweenPlayer>();
			TweenPosition move = new GameObject("move").AddComponent<TweenPosition>();
			move.transform.parent = panel.transform;
			move.to = new Vector3(10, 0, 0);
			move.duration = 0.5f;
			// Only move is in group 1; other keeps the default group.
			move.tweenGroup = 1;
			TweenPosition other = new GameObject("other").AddComponent<TweenPosition>();
			other.transform.parent = panel.transform;
			other.duration = 0.25f;
			int moveRuns = 0, otherRuns = 0;
			EventDelegate.Add(move.onFinished, () => moveRuns++, false);
			EventDelegate.Add(other.onFinished, () => otherRuns++, false);
			SetGlobal("player", player);
			Game.Run("player.TweenGroup = 1 player.Times = 2 player.Delay = 0.5");

			RunSeconds(0.55f);
			// 0.55 s is past move's 0.5 s, so it has finished once at x = 10.
			Assert.Equal(1, moveRuns);
			Assert.Equal(10f, move.transform.localPosition.x, 3);
			// After the delay the group starts again from its beginning.
			RunSeconds(0.7f);
			// By 1.25 s the 0.5 s delay has passed and move is part way through its replay, at
			// neither start nor end.
			Assert.InRange(move.transform.localPosition.x, 1f, 9f);
			RunSeconds(4f);
			// One first run plus Times = 2 replays gives three finishes; other, outside the group,
			// finishes only once.
			Assert.Equal(3, moveRuns);
			Assert.Equal(1, otherRuns);
		}

		[Fact]
		public void TweenPlayerPlaysForwardThenBack()
		{
			Game.Start();
			GameObject door = new GameObject("door");
			KTweenPlayer player = door.AddComponent<KTweenPlayer>();
			TweenPosition move = door.AddComponent<TweenPosition>();
			move.to = new Vector3(0, 50, 0);
			move.duration = 1f;
			// Disabled, move does not play on its own; the player starts it.
			move.enabled = false;
			SetGlobal("player", player);
			FrameLoop.Step();

			Game.Run("player:Play(true)");
			RunSeconds(1.1f);
			Assert.Equal(50f, move.transform.localPosition.y, 3);
			// Forward stays true: the argument decides the direction, and the door goes back through.
			Game.Run("player:Play(false)");
			RunSeconds(0.25f);
			// Played back from 50 for 0.25 s of a 1 s tween: 50 − 12.5 = 37.5.
			Assert.Equal(37.5f, move.transform.localPosition.y, 0);
			RunSeconds(1f);
			Assert.Equal(0f, move.transform.localPosition.y, 3);
		}

		[Fact]
		public void NumberRollReachesValueThenCallsOnEnd()
		{
			Game.Start();
			UILabel label = new GameObject("gold").AddComponent<UILabel>();
			SetGlobal("roll", label.gameObject.AddComponent<KLabelNumberRollEffect>());
			FrameLoop.Step();
			Game.Run("ended = 0 roll.Duration = 1 roll.OnEnd = function() ended = ended + 1 end roll:SetValue(100, 200)");
			// SetValue shows the first number at once.
			Assert.Equal("100", label.text);

			RunSeconds(0.5f);
			// Halfway through a 1 s roll from 100 to 200 the label reads about 150.
			Assert.InRange(int.Parse(label.text), 145, 155);
			RunSeconds(0.75f);
			Assert.Equal("200", label.text);
			// The number has reached 200 by 1.25 s, but OnEnd has not run yet; it has by 1.75 s.
			Assert.Equal(0.0, Number("ended"));
			RunSeconds(0.5f);
			Assert.Equal(1.0, Number("ended"));

			// A new value rolls from the number shown, downward too.
			Game.Run("roll:SetValue(0, 50)");
			RunSeconds(2f);
			Assert.Equal("50", label.text);
			// The second roll also ends at 50 and calls OnEnd once more.
			Assert.Equal(2.0, Number("ended"));
		}

		[Fact]
		public void MultiSectionBarFillsEachSectionAndCyclesColors()
		{
			Game.Start();
			GameObject go = new GameObject("hp");
			KMutiSectionUISlider bar = go.AddComponent<KMutiSectionUISlider>();
			UISprite fg = new GameObject("fg").AddComponent<UISprite>();
			UISprite bg = new GameObject("bg").AddComponent<UISprite>();
			bar.foregroundWidget = fg;
			bar.backgroundWidget = bg;
			// The section label is a child named pb-section; the bar writes X and a section count
			// into it.
			UILabel section = new GameObject("pb-section").AddComponent<UILabel>();
			section.transform.parent = go.transform;
			SetGlobal("bar", bar);
			Game.Run(@"bar:SetSectionNum(3)
				bar:AddColor({r=1,g=0,b=0,a=1}) bar:AddColor({r=0,g=1,b=0,a=1}) bar:AddColorInt(0xFF0000FF)");
			Assert.Equal("X3", section.text);
			// 0xFF0000FF read as ARGB is opaque pure blue, the third colour.
			Assert.Equal(Color.blue, bar.Colors[2]);

			// A first value in section 0 gets its colours and label too.
			Game.Run("bar.value = 0.2");
			Assert.Equal("X1", section.text);
			Assert.Equal(Color.red, fg.color);
			// With no earlier section, the background is black.
			Assert.Equal(Color.black, bg.color);

			Game.Run("bar.value = 0.5");
			// With three sections, 0.5 × 3 = 1.5: section index 1, filled to 0.5, green over the
			// red of the section below.
			Assert.Equal(1, bar.mCurSectionIndex);
			Assert.Equal(0.5f, bar.value, 3);
			Assert.Equal("X2", section.text);
			Assert.Equal(Color.green, fg.color);
			Assert.Equal(Color.red, bg.color);

			Game.Run("bar.value = 0.9");
			// 0.9 × 3 = 2.7: section index 2 filled to 0.7.
			Assert.Equal(0.7f, bar.value, 3);
			Assert.Equal("X3", section.text);
			Assert.Equal(Color.blue, fg.color);
			Assert.Equal(Color.green, bg.color);

			// A full bar is the last section, full.
			Game.Run("bar.value = 1");
			// 1 × 3 = 3 would be index 3; it stays at the last index 2, full.
			Assert.Equal(2, bar.mCurSectionIndex);
			Assert.Equal(1f, bar.value, 3);
			Assert.Equal("X3", section.text);
			Assert.Equal(Color.blue, fg.color);

			Game.Run("bar.value = 0");
			// An empty bar's label reads X0.
			Assert.Equal("X0", section.text);
		}

		[Fact]
		public void SliderScrollsFullTimesThenStopsAtValue()
		{
			Game.Start();
			UISlider slider = new GameObject("exp").AddComponent<UISlider>();
			slider.value = 0.5f;
			KSliderMultiScrollEffect effect = slider.gameObject.AddComponent<KSliderMultiScrollEffect>();
			SetGlobal("effect", effect);
			SetGlobal("expSlider", slider);
			Game.Run("done = 0 effect.slider = expSlider effect.OnFinished = function() done = done + 1 end effect:Reset(2, 0.3)");

			int wraps = 0;
			float last = slider.value;
			// 300 frames give the effect time to finish; a drop in value between frames counts as
			// a wrap.
			for (int i = 0; i < 300; i++)
			{
				FrameLoop.Step();
				if (slider.value < last)
					wraps++;
				last = slider.value;
			}
			Assert.Equal(2, wraps);
			Assert.Equal(0.3f, slider.value, 4);
			// Reset(2, 0.3) from 0.5 fills the bar twice, wrapping each time, then stops at 0.3
			// with times counted down to 0 and OnFinished called once.
			Assert.Equal(0, effect.times);
			Assert.Equal(1.0, Number("done"));
		}

		[Fact]
		public void FollowTargetKeepsElementOverWorldObject()
		{
			Game.Start();
			GameObject hero = new GameObject("hero");
			hero.transform.position = new Vector3(2, 1, 5);
			KUIFollowTarget follow = new GameObject("name").AddComponent<KUIFollowTarget>();
			SetGlobal("follow", follow);
			SetGlobal("hero", hero);
			Game.Run("follow.Target = hero follow:SetOffset(1, 0.5)");
			FrameLoop.Step();
			Vector3 first = follow.transform.position;
			// The element is placed at z 0 although the hero stands at z 5.
			Assert.Equal(0f, first.z);

			hero.transform.position = new Vector3(4, 3, 5);
			FrameLoop.Step();
			Vector3 moved = follow.transform.position;
			Assert.Equal(2f, moved.x - first.x, 3);
			// Moving the hero by (2, 2) moves the element by the same amount in this setup.
			Assert.Equal(2f, moved.y - first.y, 3);

			// Turned round, the x offset is mirrored to the other side.
			hero.transform.eulerAngles = new Vector3(0, 180, 0);
			FrameLoop.Step();
			// With the hero turned 180° about y, the x offset 1 becomes −1, so the element shifts
			// by −2; y is unchanged.
			Assert.Equal(-2f, follow.transform.position.x - moved.x, 3);
			Assert.Equal(moved.y, follow.transform.position.y, 3);
		}

		[Fact]
		public void NGUIHelpChangesWidgets()
		{
			Game.Start();
			UIWidget widget = new GameObject("w").AddComponent<UIWidget>();
			KNGUIHelp.ui_set_size(widget.gameObject, 30, 20);
			KNGUIHelp.ui_set_width(widget.gameObject, 40);
			Assert.Equal(40f, KNGUIHelp.ui_get_width(widget.gameObject));
			// Setting the width after the size keeps the height of 20.
			Assert.Equal(20f, KNGUIHelp.ui_get_height(widget.gameObject));
			KNGUIHelp.ui_set_alpha(widget.gameObject, 0.25f);
			Assert.Equal(0.25f, widget.alpha);
			KNGUIHelp.ui_set_visible(widget.gameObject, false);
			Assert.False(KNGUIHelp.ui_is_visible(widget.gameObject));

			UILabel label = new GameObject("l").AddComponent<UILabel>();
			KNGUIHelp.label_set_text(label.gameObject, "hi");
			Assert.Equal("hi", KNGUIHelp.label_get_text(label.gameObject));
			KNGUIHelp.label_set_colori(label.gameObject, 0x80FF0000u);
			// The colour integer is ARGB: alpha 0x80 = 128, red full.
			Assert.Equal(new Color(1, 0, 0, 128 / 255f), label.color);

			UIButton button = new GameObject("b").AddComponent<UIButton>();
			KNGUIHelp.button_set_enable(button.gameObject, false);
			Assert.False(KNGUIHelp.button_is_enable(button.gameObject));

			UISlider slider = new GameObject("s").AddComponent<UISlider>();
			KNGUIHelp.slider_set_progress(slider.gameObject, 0.4f);
			Assert.Equal(0.4f, KNGUIHelp.slider_get_progress(slider.gameObject));
			// -1 comes back for an object with no slider.
			Assert.Equal(-1f, KNGUIHelp.slider_get_progress(label.gameObject));

			UIToggle toggle = new GameObject("t").AddComponent<UIToggle>();
			// A frame is stepped before the toggle is used.
			FrameLoop.Step();
			KNGUIHelp.toggle_set_selected(toggle.gameObject, true);
			Assert.True(KNGUIHelp.toggle_is_selected(toggle.gameObject));

			// Emoji (a surrogate pair) and listed one-unit symbols come back as one '@' each.
			UIInput input = new GameObject("i").AddComponent<UIInput>();
			KNGUIHelp.input_set_text(input.gameObject, "a\U0001F600b\u2B50hi");
			Assert.Equal("a@b@hi", KNGUIHelp.input_get_text(input.gameObject));

			// Depths move up by the nearest panel's depth; attaching resets the local transform.
			UIPanel panel = new GameObject("panel").AddComponent<UIPanel>();
			panel.depth = 10;
			GameObject anchor = new GameObject("anchor");
			anchor.transform.parent = panel.transform;
			UIWidget item = new GameObject("item").AddComponent<UIWidget>();
			item.depth = 2;
			item.transform.localPosition = new Vector3(5, 5, 0);
			KNGUIHelp.attach_ui_parent(item.gameObject, anchor);
			KNGUIHelp.ui_reset_depth_by_parent(item.gameObject, anchor);
			Assert.Equal(anchor.transform, item.transform.parent);
			Assert.Equal(Vector3.zero, item.transform.localPosition);
			// Item depth 2 plus the panel's 10 gives 12.
			Assert.Equal(12, KNGUIHelp.ui_get_depth(item.gameObject));

			GameObject grid = new GameObject("grid");
			UIGrid g = grid.AddComponent<UIGrid>();
			new GameObject("a").transform.parent = grid.transform;
			new GameObject("b").transform.parent = grid.transform;
			KNGUIHelp.grid_set_cell_width(grid, 50);
			KNGUIHelp.grid_reposition(grid);
			// Cell width 50 puts the two children 50 apart.
			Assert.Equal(50f, grid.transform.GetChild(1).localPosition.x - grid.transform.GetChild(0).localPosition.x, 3);
		}

		[Fact]
		public void PageTurnsCheckIndicatorAndTellLua()
		{
			Game.Start();
			GameObject pages = new GameObject("pages");
			pages.AddComponent<UICenterOnChild>();
			for (int i = 0; i < 3; i++)
			{
				GameObject page = new GameObject("p" + i);
				page.transform.parent = pages.transform;
				page.transform.localPosition = new Vector3(100 * i, 0, 0);
			}
			UIPage pager = pages.AddComponent<UIPage>();
			GameObject dot = new GameObject("dot");
			dot.AddComponent<UIToggle>();
			dot.SetActive(false);
			pager.PageIndicator = dot;
			pager.PageIndicatorSize = 20;
			pager.IndicatorContainer = new GameObject("dots");
			Game.Run("changes = {} function OnPage(i) changes[#changes + 1] = i end");
			pager.OnPageChanged = Game.Lua.GetLua().GetFunction("OnPage");
			FrameLoop.Step();
			Assert.Equal(3, pager.IndicatorContainer.transform.childCount);
			// The first of three dots of size 20 is placed at −20.
			Assert.Equal(-20f, pager.IndicatorContainer.transform.GetChild(0).localPosition.x);

			KNGUIHelp.page_turn_right(pages);
			FrameLoop.Run(2);
			Assert.Equal(1, KNGUIHelp.page_get_page(pages));
			// After one turn right the second dot is the checked toggle, and Lua's OnPage received
			// 1.
			Assert.True(pager.IndicatorContainer.transform.GetChild(1).GetComponent<UIToggle>().value);
			Game.Run("lastPage = changes[#changes]");
			Assert.Equal(1.0, Number("lastPage"));

			// A hidden page is not turned to and does not count.
			pages.transform.GetChild(2).gameObject.SetActive(false);
			KNGUIHelp.page_set_page(pages, 2);
			FrameLoop.Run(2);
			Assert.Equal(1, KNGUIHelp.page_get_page(pages));
			// Page 2 is hidden, so setting it leaves the pager on page 1, and page_get_max_page
			// returns 2.
			Assert.Equal(2, KNGUIHelp.page_get_max_page(pages));

			// With no pages left there is nothing to turn to.
			pager.Clear();
			KNGUIHelp.page_turn_right(pages);
			FrameLoop.Run(2);
			// After Clear, turning right leaves the page at 0.
			Assert.Equal(0, KNGUIHelp.page_get_page(pages));
		}

		[Fact]
		public void PathTweenMovesAlongNodes()
		{
			Game.Start();
			GameObject go = new GameObject("coin");
			go.transform.position = new Vector3(1, 1, 0);
			GoDummyPath path = go.AddComponent<GoDummyPath>();
			path.nodes.Add(new Vector3(0, 0, 0));
			path.nodes.Add(new Vector3(2, 0, 0));
			path.nodes.Add(new Vector3(2, 2, 0));
			go.AddComponent<KPlayTweenPath>();
			// Adding KPlayTweenPath is the only step here; running frames moves the coin along its
			// path.
			RunSeconds(0.5f);
			Assert.Equal(3f, go.transform.position.x, 1);
			// Nodes are offsets from (1, 1, 0); halfway along a path of length 4 is the corner
			// node (2, 0), so (3, 1).
			Assert.Equal(1f, go.transform.position.y, 1);
			RunSeconds(0.6f);
			// Relative by default: the path starts where the object stood.
			Assert.Equal(new Vector3(3, 3, 0), go.transform.position);
		}
	}
}
