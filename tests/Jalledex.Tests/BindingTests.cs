/*
 * Tests binds that copy one property of a Lua table into a scene widget. Widget puts a widget and
 * its bind on a new GameObject and publishes the bind as a Lua global. Lua run through Game.Run
 * binds it to a table and changes that table, and the asserts read the widget back. With an
 * ObservableTable the value is pushed on Bind and on each later write; Fire re-reads it on demand,
 * and Unbind stops updates. Each test calls Game.Start before Widget, which writes into Game.Lua's
 * state.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	// Widgets are built here as a scene would hold them; Lua gets the binds as globals and drives them.
	[Collection("Engine")]
	public class BindingTests
	{
		/// <summary>
		/// The GameObject, and so the Lua global, share luaName. A test reusing a name within one
		/// Lua state replaces the earlier global.
		/// </summary>
		static T Widget<T, TBind>(string luaName, out TBind bind) where T : Component where TBind : Component
		{
			GameObject go = new GameObject(luaName);
			T widget = go.AddComponent<T>();
			bind = go.AddComponent<TBind>();
			// Scripts then reach the bind by this name, as in nameBind:Bind(player, 'name').
			Game.Lua.GetLua()[luaName] = bind;
			return widget;
		}

		[Fact]
		public void LabelFollowsObservableTable()
		{
			Game.Start();
			KLabelBind bind;
			UILabel label = Widget<UILabel, KLabelBind>("nameBind", out bind);

			Game.Run("player = ObservableTable({ name = 'Ann', hp = 10 }) nameBind:Bind(player, 'name')");
			Assert.Equal("Ann", label.text);
			Game.Run("player.name = 'Bob'");
			Assert.Equal("Bob", label.text);

			// The label is changed behind the bind's back. Fire re-reads player.name and writes
			// "Bob" over it.
			label.text = "changed";
			Game.Run("nameBind:Fire()");
			Assert.Equal("Bob", label.text);

			// After Unbind the write to 'Cid' no longer reaches the label.
			Game.Run("nameBind:Unbind() player.name = 'Cid'");
			Assert.Equal("Bob", label.text);
		}

		[Fact]
		public void EachBindWritesItsWidget()
		{
			Game.Start();
			KLabelColorBind colorBind;
			UILabel label = Widget<UILabel, KLabelColorBind>("colorBind", out colorBind);
			KSpriteBind spriteBind;
			UISprite sprite = Widget<UISprite, KSpriteBind>("spriteBind", out spriteBind);
			KSliderBind sliderBind;
			UISlider slider = Widget<UISlider, KSliderBind>("sliderBind", out sliderBind);
			KProgressBarBind barBind;
			UIProgressBar bar = Widget<UIProgressBar, KProgressBarBind>("barBind", out barBind);
			KToggleBind toggleBind;
			UIToggle toggle = Widget<UIToggle, KToggleBind>("toggleBind", out toggleBind);
			KVisibleBind visibleBind;
			Widget<UIWidget, KVisibleBind>("visibleBind", out visibleBind);

			Game.Run(@"
d = ObservableTable({ color = 0xFF0000FF, icon = 'sword', hp = 0.25, exp = 0.5, on = true, shown = false })
colorBind:Bind(d, 'color') spriteBind:Bind(d, 'icon') sliderBind:Bind(d, 'hp')
barBind:Bind(d, 'exp') toggleBind:Bind(d, 'on') visibleBind:Bind(d, 'shown')");
			// The colour numbers are read as 0xAARRGGBB. 0xFF0000FF gives alpha 1 and blue 1, and
			// 0x80FF0000 gives red 1 and alpha 128/255.
			Assert.Equal(new Color(0, 0, 1, 1), label.color);
			Assert.Equal("sword", sprite.spriteName);
			Assert.Equal(0.25f, slider.value);
			Assert.Equal(0.5f, bar.value);
			Assert.True(toggle.value);
			Assert.False(visibleBind.gameObject.activeSelf);

			Game.Run("d.color = 0x80FF0000 d.icon = 'axe' d.hp = 1 d.exp = 0.75 d.on = false d.shown = true");
			Assert.Equal(new Color(1, 0, 0, 128 / 255f), label.color);
			Assert.Equal("axe", sprite.spriteName);
			Assert.Equal(1f, slider.value);
			Assert.Equal(0.75f, bar.value);
			Assert.False(toggle.value);
			Assert.True(visibleBind.gameObject.activeSelf);
		}

		[Fact]
		public void PropBinderCallsItsLuaSetter()
		{
			Game.Start();
			Game.Run(@"
calls = {}
local function record(key, old, new) calls[#calls + 1] = key .. ' ' .. tostring(old) .. ' ' .. tostring(new) end
t = ObservableTable({ hp = 10 })
binder = Jalledex.KPropBinder()
binder:Bind(t, 'hp', record)
t.hp = 5
t.hp = 5
t.mp = 3
binder:Fire()
bound = binder.IsBinded
name = binder:GetPropName()
binder:Unbind()
t.hp = 1
unbound = binder.IsBinded");
			// Lua strings arrive as .NET strings, so calls[n] compares directly with C# literals.
			LuaTable calls = (LuaTable)Game.Get("calls");
			Assert.Equal("hp nil 10", calls[1]);
			Assert.Equal("hp 10 5", calls[2]);
			// A write of the same value and a write of another property notify no one.
			Assert.Equal("hp 5 5", calls[3]);
			// The third entry has old and new both 5, so it comes from Fire, not from a write.
			// After Unbind, t.hp = 1 adds no fourth entry.
			Assert.Null(calls[4]);
			Assert.Equal(true, Game.Get("bound"));
			Assert.Equal("hp", Game.Get("name"));
			Assert.Equal(false, Game.Get("unbound"));
		}

		[Fact]
		public void TableWithoutAddObserverBindsWithoutFirstPush()
		{
			Game.Start();
			KLabelBind bind;
			UILabel label = Widget<UILabel, KLabelBind>("plainBind", out bind);
			label.text = "old";

			// A plain table gets no push on Bind, and its later write is not seen, so the label
			// keeps "old".
			Game.Run("plain = { name = 'Ann' } plainBind:Bind(plain, 'name') plain.name = 'Bob'");
			Assert.Equal("old", label.text);
			// Fire still reads the table.
			Game.Run("plainBind:Fire()");
			Assert.Equal("Bob", label.text);
		}

		[Fact]
		public void NullValueKeepsBarSliderToggleAndHidesVisible()
		{
			Game.Start();
			KSliderBind sliderBind;
			UISlider slider = Widget<UISlider, KSliderBind>("sliderBind", out sliderBind);
			KProgressBarBind barBind;
			UIProgressBar bar = Widget<UIProgressBar, KProgressBarBind>("barBind", out barBind);
			KToggleBind toggleBind;
			UIToggle toggle = Widget<UIToggle, KToggleBind>("toggleBind", out toggleBind);
			KVisibleBind visibleBind;
			Widget<UIWidget, KVisibleBind>("visibleBind", out visibleBind);
			slider.value = 0.3f;
			bar.value = 0.6f;
			toggle.value = true;

			// Key 'a' is nil in the empty table. Slider, bar and toggle keep the values set above,
			// while the visible bind deactivates its GameObject.
			Game.Run(@"
d = ObservableTable({})
sliderBind:Bind(d, 'a') barBind:Bind(d, 'a') toggleBind:Bind(d, 'a') visibleBind:Bind(d, 'a')");
			Assert.Equal(0.3f, slider.value);
			Assert.Equal(0.6f, bar.value);
			Assert.True(toggle.value);
			Assert.False(visibleBind.gameObject.activeSelf);
		}

		[Fact]
		public void NullTableWarnsAndBindsNothing()
		{
			Game.Start();
			List<string> warnings = new List<string>();
			// Only warnings are collected. The two null-table Bind calls below give one each, the
			// binder's first, naming 'hp'.
			Application.RegisterLogCallback((msg, stack, type) => { if (type == LogType.Warning) warnings.Add(msg); });
			KLabelBind bind;
			UILabel label = Widget<UILabel, KLabelBind>("nameBind", out bind);
			label.text = "old";

			Game.Run("binder = Jalledex.KPropBinder() binder:Bind(nil, 'hp', function() end) bound = binder.IsBinded nameBind:Bind(nil, 'name') nameBind:Fire()");
			Assert.Equal(false, Game.Get("bound"));
			Assert.Equal("old", label.text);
			Assert.Equal(2, warnings.Count);
			Assert.Contains("hp", warnings[0]);
		}

		[Fact]
		public void DestroyedBindStopsObserving()
		{
			Game.Start();
			KLabelBind bind;
			Widget<UILabel, KLabelBind>("nameBind", out bind);
			Game.Run("player = ObservableTable({ name = 'Ann' }) nameBind:Bind(player, 'name')");

			// Object.Destroy takes effect at the end of the frame, so the Step below is needed
			// before the write.
			Object.Destroy(bind.gameObject);
			FrameLoop.Step();
			// With the bind still observing, this write would reach a destroyed label and fail.
			Game.Run("player.name = 'Bob' count = #getmetatable(player).observers.name");
			// Lua numbers come back as double, so the observer count is compared with 0.0.
			Assert.Equal(0.0, Game.Get("count"));
		}
	}
}
