using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	[Collection("Engine")]
	public class ChatTests
	{
		// The scene's part of a chat window: panel, grid, input, scroll bar, and a cell prefab whose
		// ChatItem has its label (20 px font: 10 px a character), face (24x24) and VIP (30x20) templates.
		// The game starts first; the panel is the Lua global `panel`, its grid `grid`.
		static ChatPanel Build()
		{
			Game.Start();
			GameObject root = new GameObject("Chat");
			ChatPanel panel = root.AddComponent<ChatPanel>();
			panel.scrollPanel = NGUITools.AddChild<UIPanel>(root);
			ChatGrid grid = NGUITools.AddChild<ChatGrid>(panel.scrollPanel.gameObject);
			panel.scrollBar = NGUITools.AddChild<UIScrollBar>(root);
			panel.scrollBar.value = 0f;
			panel.input = NGUITools.AddChild<UIInput>(root);

			GameObject cell = NGUITools.AddChild(root);
			ChatItem item = cell.AddComponent<ChatItem>();
			UILabel label = NGUITools.AddChild<UILabel>(cell);
			label.fontSize = 20;
			label.pivot = UIWidget.Pivot.TopLeft;
			UISprite face = NGUITools.AddChild<UISprite>(cell);
			face.SetDimensions(24, 24);
			UISprite vip = NGUITools.AddChild<UISprite>(cell);
			vip.spriteName = "vip";
			vip.pivot = UIWidget.Pivot.TopLeft;
			vip.SetDimensions(30, 20);
			item.labelBase = label.gameObject;
			item.faceBase = face.gameObject;
			item.vipBase = vip.gameObject;
			item.faceList = new List<string> { "smile", "cry" };
			item.MaxLineWidth = 200;
			item.containerWidth = 300;
			label.gameObject.SetActive(false);
			face.gameObject.SetActive(false);
			vip.gameObject.SetActive(false);
			cell.SetActive(false);
			panel.ChatCell = cell;

			Game.Lua.GetLua()["panel"] = panel;
			Game.Lua.GetLua()["grid"] = grid;
			return panel;
		}

		static List<ChatItem> Items()
		{
			List<ChatItem> items = new List<ChatItem>();
			Transform grid = Object.FindObjectOfType<ChatGrid>().transform;
			for (int i = 0; i < grid.childCount; ++i) items.Add(grid.GetChild(i).GetComponent<ChatItem>());
			return items;
		}

		// Each piece of an item as "text-or-sprite@x,y".
		static string Pieces(ChatItem item)
		{
			List<string> s = new List<string>();
			foreach (UIWidget w in item.GetComponentsInChildren<UIWidget>())
			{
				string what = w is UILabel ? ((UILabel)w).text : ((UISprite)w).spriteName;
				s.Add(what + "@" + (w.transform.localPosition.x + 0f) + "," + (w.transform.localPosition.y + 0f));
			}
			return string.Join(" ", s);
		}

		[Fact]
		public void LuaAddsLeftAndRightMessagesWithTheirPieces()
		{
			ChatPanel panel = Build();
			Game.Run(@"
				repositions = 0
				panel:Init()
				grid.onReposition = function() repositions = repositions + 1 end
				panel:AddLeftMessages('Ann', 'hi {smile} there', true, nil, true, false)
				panel:AddRightMessage('Me', '<vip2>ok', true, nil, true, false)
			");

			List<ChatItem> items = Items();
			Assert.Equal(2, items.Count);
			// Name line 20 high, then "hi " (30) + face (24, centred pivot) + " there" on a 24 px line.
			Assert.Equal("Ann@0,0 hi @0,-22 smile@42,-32  there@54,-22", Pieces(items[0]));
			Assert.Equal(44, items[0].cellHeight);
			// The player's own line ends at containerWidth 300; the VIP mark takes its level.
			Assert.True(items[1].isMyself && items[1].isAlignRight);
			Assert.Equal("Me@280,0 vip2@250,-20 ok@280,-20", Pieces(items[1]));
			Assert.Equal(new Vector3(0, 0, 0), items[0].transform.localPosition);
			Assert.Equal(new Vector3(0, -(44 + ChatGrid.PADDING), 0), items[1].transform.localPosition);
			Assert.Equal(2.0, Game.Get("repositions"));
			Assert.Equal(1f, panel.scrollBar.value);
		}

		[Fact]
		public void HistoryStopsAtItsEndsAndArrowKeysFillTheInput()
		{
			ChatPanel panel = Build();
			Game.Run(@"
				panel:Init()
				walk = { panel:GetHistoryUp(), panel:GetHistoryDown() }
				panel:AddHistorys('a')
				panel:AddHistorys('b')
				for _, dir in ipairs({ 'Up', 'Up', 'Up', 'Down', 'Down', 'Down', 'Up' }) do
					walk[#walk + 1] = panel['GetHistory' .. dir](panel)
				end
				walk = table.concat(walk, ',')
				panel:AddHistorys('c')
				panel:OnKeyUpArrow()
			");
			Assert.Equal(",,b,a,a,b,,,b", Game.Get("walk"));
			Assert.Equal("c", panel.input.value);

			// The arrow keys UICamera sends to the selected input walk the history too.
			UICamera.selectedObject = panel.input.gameObject;
			Input.SetKey(KeyCode.UpArrow, true);
			FrameLoop.Step();
			Input.SetKey(KeyCode.UpArrow, false);
			Assert.Equal("b", panel.input.value);
			Input.SetKey(KeyCode.DownArrow, true);
			FrameLoop.Step();
			Input.SetKey(KeyCode.DownArrow, false);
			Assert.Equal("c", panel.input.value);
		}

		[Fact]
		public void OldMessagesDropPastMaxCountAndClearRemovesAll()
		{
			ChatPanel panel = Build();
			Game.Run(@"
				panel:Init()
				panel.MaxCount = 2
				panel.autoScrollEnd = false
				for i = 1, 3 do panel:AddLeftMessages('n', 'm' .. i, false, nil, false, false) end
			");
			List<ChatItem> items = Items();
			Assert.Equal(new[] { "m2", "m3" }, items.ConvertAll(i => i.text));
			// A notice has no name line; without reposition the grid lays out at its next Update.
			Assert.Equal(20, items[0].cellHeight);
			Assert.Equal(0f, panel.scrollBar.value);
			FrameLoop.Step();
			Assert.Equal(-(20 + ChatGrid.PADDING), items[1].transform.localPosition.y);

			Game.Run("panel:Clear()");
			Assert.Empty(Items());
		}

		[Fact]
		public void UnknownEmoticonStaysTextAndLongTextWraps()
		{
			Build();
			Game.Run(@"
				panel:Init()
				panel:AddLeftMessages('', '{wink}{cry}xxxx ' .. string.rep('x', 20), true, nil, true, false)
			");
			// "{wink}" (60) + face (24) leave room for 11 characters; the cut goes back to the space.
			ChatItem item = Items()[0];
			Assert.Equal("{wink}@0,-2 cry@72,-12 xxxx @84,-2 xxxxxxxxxxxxxxxxxxxx@0,-24", Pieces(item));
			Assert.Equal(44, item.cellHeight);
		}

		[Fact]
		public void GridWrapsAfterMaxPerLineAndSortsByName()
		{
			Build();
			Game.Run(@"
				panel:Init()
				for i = 1, 3 do panel:AddLeftMessages('', 'abc', true, nil, true, false) end
				grid.arrangement = 0
				grid.maxPerLine = 2
				ChatGrid.PADDING = 5
				grid:Reposition()
			");
			List<ChatItem> items = Items();
			ChatGrid.PADDING = 10;
			// Horizontal: each item moves on by its containerWidth; the third starts a new row.
			Assert.Equal(new Vector3(0, 0, 0), items[0].transform.localPosition);
			Assert.Equal(new Vector3(305, 0, 0), items[1].transform.localPosition);
			Assert.Equal(new Vector3(0, -25, 0), items[2].transform.localPosition);

			items[0].name = "zz";
			Game.Run("grid.sorted = true grid:Reposition()");
			Assert.Equal(new Vector3(0, -30, 0), items[0].transform.localPosition);

			// animateSmoothly: the children spring to their places over the next frames.
			Game.Run("grid.sorted = false grid.animateSmoothly = true grid:Reposition()");
			FrameLoop.Step();
			Assert.InRange(items[0].transform.localPosition.y, -29.9f, -0.1f);
			FrameLoop.Run(120);
			Assert.Equal(new Vector3(0, 0, 0), items[0].transform.localPosition);
		}
	}
}
