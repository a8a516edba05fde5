using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Jalledex.Tests
{
	// Counts the pool's fetch messages on a pooled object.
	public class PoolProbe : MonoBehaviour
	{
		public int fetched;
		void OnFetchFromCache() { fetched++; }
	}

	[Collection("Engine")]
	public class SceneTests
	{
		// A map as KSceneLoader reads it: zlib (KIOUtil.Zip) over KDataOutputStream data.
		static void WriteMap(string path, string exLayer, string exScale, params string[] nodes)
		{
			KMemoryOutputStream raw = new KMemoryOutputStream();
			KDataOutputStream dos = new KDataOutputStream(raw);
			dos.WriteUTF8String(exLayer);
			dos.WriteUTF8String(exScale);
			foreach (float f in new float[] { 20, 10, 0, 0 }) dos.WriteFloat(f);
			float[] points = { -10, -5, 10, -5, 10, 5, -10, 5 };
			dos.WriteInt32(4);
			foreach (float f in points) dos.WriteFloat(f);
			dos.WriteInt32(nodes.Length);
			foreach (string node in nodes)
			{
				Dictionary<string, string> dict = new Dictionary<string, string>();
				foreach (string pair in node.Split(' '))
					dict[pair.Split('=')[0]] = pair.Split('=')[1];
				KIOUtil.StreamWriteDict(dos, dict);
			}
			byte[] bytes = raw.ToArray();
			WriteData("StreamingAssets/" + path + ".assetbundle", KIOUtil.Zip(bytes, 0, bytes.Length).ToArray());
		}

		static void WriteData(string path, byte[] bytes)
		{
			string full = Path.Combine(Application.dataPath, path);
			Directory.CreateDirectory(Path.GetDirectoryName(full));
			File.WriteAllBytes(full, bytes);
		}

		// A placeholder prefab in Resources, given the components a test needs.
		static GameObject Prefab(string path)
		{
			WriteData("Resources/" + path + ".prefab", new byte[0]);
			return (GameObject)Resources.Load(path);
		}

		const string Nodes = "name=Map type=0 instanceId=1 id=1|name=far type=0 instanceId=3 id=3 parent=1|"
			+ "name=tree asset=props/tree type=0 instanceId=4 id=4 position_x=2.5 scale_x=oops|"
			+ "name=goblin asset=actors/goblin type=1 instanceId=5 id=5 wave=0 speedX=1.5 AnimatorSpeed=2|"
			+ "name=door type=2 instanceId=6 area_left=1 area_top=2 area_width=3 area_height=4";

		static void StartWithMap()
		{
			Game.Start();
			GameObject tree = Prefab("props/tree");
			SpriteRenderer sprite = tree.AddComponent<SpriteRenderer>();
			sprite.sortingLayerName = "Background2";
			sprite.sortingOrder = 50;
			tree.AddComponent<BoxCollider2D>();
			Prefab("actors/goblin").AddComponent<Animator>();
			WriteMap("maps/m1", "3", "0.5", Nodes.Split('|'));
		}

		[Fact]
		public void MapLoadsIntoObjectsAndDescriptors()
		{
			StartWithMap();
			Game.Run("map = {} Jalledex.KSceneLoader.LoadScene('maps/m1', map, 1)"
				+ " goblin = Jalledex.KSceneLoader.CreateSceneObject(map[5])");
			LuaTable map = (LuaTable)Game.Get("map");

			GameObject bg = GameObject.Find("Map");
			Assert.NotNull(bg.GetComponent<KCameraFollow>());
			Assert.Equal(LayerMask.NameToLayer("Map"), bg.layer);
			Assert.Equal("far", bg.GetComponent<KBackgroundParallax>().layers[0].name);
			Assert.Equal(0.5f, bg.GetComponent<KBackgroundParallax>().parallaxScales[0]);
			Assert.False(bg.GetComponent<BoxCollider2D>().enabled);
			Assert.Equal(new Vector2(20, 10), bg.GetComponent<BoxCollider2D>().size);
			Assert.Equal(4, bg.GetComponent<EdgeCollider2D>().points.Length);
			Assert.Equal(-10f, GameObject.Find("ground_blocker_left").transform.position.x);
			Assert.Equal(10f, GameObject.Find("fly_blocker_right").transform.position.x);
			Assert.Same(bg.transform, GameObject.Find("far").transform.parent);

			// The tree is folded into Background1 (rank 1 band: 50 + 2000), its collider made a
			// trigger, and its unreadable scale_x keeps the default 1.
			GameObject tree = GameObject.Find("tree");
			Assert.Equal(2.5f, tree.transform.position.x);
			Assert.Equal(1f, tree.transform.localScale.x);
			Assert.Equal("Background1", tree.GetComponent<SpriteRenderer>().sortingLayerName);
			Assert.Equal(2050, tree.GetComponent<SpriteRenderer>().sortingOrder);
			Assert.True(tree.GetComponent<BoxCollider2D>().isTrigger);

			// Descriptors: the trigger area has none; a wave of 0 is sent as 1.
			Assert.Null(map[6]);
			Assert.Equal("Map", ((LuaTable)map[3])["parentName"]);
			LuaTable goblinData = (LuaTable)map[5];
			Assert.Equal(1.0, goblinData["wave"]);
			Assert.Equal(1.5, goblinData["speedX"]);
			Assert.Equal(2.0, goblinData["animatorSpeed"]);
			Assert.Equal("actors/goblin", goblinData["asset"]);

			// The filtered action node got no object from the map; the script made it from its
			// descriptor, through the pool.
			GameObject goblin = (GameObject)Game.Get("goblin");
			Assert.Equal("goblin", goblin.name);
			Assert.Single(Object.FindObjectsOfType<Animator>(), a => a.gameObject.name == "goblin");
			Assert.Equal(2f, goblin.GetComponent<Animator>().speed);
		}

		[Fact]
		public void MapFilterFlagsAndFaults()
		{
			StartWithMap();
			WriteMap("maps/nomap", "", "", "name=tree asset=props/tree type=1 instanceId=4 id=4", "name=rock asset=props/none type=0 instanceId=7 id=7");
			List<string> errors = new List<string>();
			Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Error) errors.Add(text); });

			// Both flag bits set: the action node and the trigger area get no object.
			Game.Run("map = {} Jalledex.KSceneLoader.LoadScene('maps/m1', map, 3)");
			Assert.Null(GameObject.Find("goblin"));
			Assert.Null(GameObject.Find("door"));
			Assert.NotNull(GameObject.Find("tree"));
			Assert.Empty(errors);

			// No Map node: the error is logged, the objects and descriptors are still made. A
			// missing asset gives no object but its descriptor.
			Game.Run("map2 = {} Jalledex.KSceneLoader.LoadScene('maps/nomap', map2, 0)");
			Assert.Contains(errors, e => e.Contains("has no Map node"));
			Assert.Contains(errors, e => e.Contains("Can't load map:maps/nomap"));
			Assert.NotNull(((LuaTable)Game.Get("map2"))[4]);
			Assert.Equal("props/none", ((LuaTable)((LuaTable)Game.Get("map2"))[7])["asset"]);
			Assert.Null(GameObject.Find("rock"));
			// Made from the script, the missing asset gives nil and the script goes on.
			Game.Run("rock = Jalledex.KSceneLoader.CreateSceneObject(map2[7]) after = true");
			Assert.Equal(true, Game.Get("after"));
			Assert.Null(Game.Get("rock"));
		}

		[Fact]
		public void CameraFollowsTargetInsideMapAndLayersParallax()
		{
			StartWithMap();
			Game.Run("Jalledex.KSceneLoader.LoadScene('maps/m1', {}, 1)");
			FrameLoop.Step();
			KCameraFollow follow = GameObject.Find("Map").GetComponent<KCameraFollow>();
			Transform cam = Camera.main.transform;
			// View 15 x 10 (size 5, 960 x 640) over a 20 x 10 map: the centre may go 2.5 either way.
			Assert.Equal(2.5f, follow.GetCameraHorizontalBorderMax());

			follow.Retarget(new GameObject("hero") { transform = { position = new Vector3(8, 3, 0) } });
			FrameLoop.Run(120);
			Assert.Equal(2.5f, cam.position.x, 3);
			Assert.Equal(0f, cam.position.y, 3);
			Assert.Equal(1.25f, GameObject.Find("far").transform.position.x, 3);

			follow.mTarget = null;
			follow.SetCameraHorizontalRange(-1, 1);
			follow.ResetPosition(-100, 0);
			Assert.Equal(-1f, cam.position.x);
		}

		[Fact]
		public void StoryReachesLua()
		{
			Game.Start();
			WriteData("StreamingAssets/stories/s1.assetbundle", System.Text.Encoding.UTF8.GetBytes(
				"<Story><Person><p id='1' name='Hero' icon='10' left='1'/><p id='2' name='Witch' icon='20' left='0' shake='1'/></Person>"
				+ "<Content><c id='1' text='Who goes there?'/><c id='2' text='A friend.\\nOnly a friend.'/><c id='1' text='Pass.'/></Content></Story>"));
			Game.Run("Jalledex.KStoryLoader.Load('stories/s1', function(s) story = s end)"
				+ " Jalledex.KStoryLoader.Load('stories/none', function(s) missing = s called = true end)");

			LuaTable story = (LuaTable)Game.Get("story");
			LuaTable hero = (LuaTable)((LuaTable)story["persons"])[1];
			LuaTable witch = (LuaTable)((LuaTable)story["persons"])[2];
			Assert.Equal("Hero", hero["name"]);
			Assert.Equal(10.0, hero["icon"]);
			Assert.Equal(true, hero["is_left"]);
			// shake comes from its own attribute, not from left.
			Assert.Equal(false, hero["shake"]);
			Assert.Equal(true, witch["shake"]);
			LuaTable content = (LuaTable)story["content"];
			Assert.Equal("A friend.\nOnly a friend.", ((LuaTable)content[2])["text"]);
			Assert.Equal(1.0, ((LuaTable)content[3])["id"]);
			Assert.Null(content[4]);

			// A missing file still calls back, with nil.
			Assert.Equal(true, Game.Get("called"));
			Assert.Null(Game.Get("missing"));
		}

		[Fact]
		public void PoolFetchesReturnsAndClears()
		{
			Game.Start();
			Prefab("fx/spark").AddComponent<PoolProbe>();
			Game.Run("local P = Jalledex.KResourcePool"
				+ " a = P.FetchGameObject('fx/spark') P.ReturnGameObject(a) b = P.FetchGameObject('fx/spark')"
				+ " c = P.FetchGameObject('fx/spark') P.DestroyOnClear(c, false) none = P.FetchGameObject('fx/none')");
			GameObject a = (GameObject)Game.Get("a"), c = (GameObject)Game.Get("c");
			Assert.Same(a, Game.Get("b"));
			Assert.NotSame(a, c);
			Assert.True(a.activeSelf);
			Assert.Equal(2, a.GetComponent<PoolProbe>().fetched);
			Assert.Null(Game.Get("none"));

			// Returned objects are parked inactive; objects the pool did not make are destroyed.
			KResourcePool.ReturnGameObject(a);
			Assert.False(a.activeSelf);
			Assert.Equal("InstancePool", a.transform.parent.name);
			GameObject stranger = new GameObject("stranger");
			KResourcePool.ReturnGameObject(stranger);

			Game.Run("Jalledex.KResourcePool.Clear()");
			FrameLoop.Step();
			Assert.True(a == null);
			Assert.True(stranger == null);
			Assert.False(c == null);
		}

		[Fact]
		public void UnloadByLevelKeepsItsObject()
		{
			Game.Start();
			GameObject kept = new GameObject("kept");
			kept.AddComponent<KUnloadByLevel>();
			GameObject plain = new GameObject("plain");
			Application.LoadLevel("next");
			FrameLoop.Step();
			Assert.False(kept == null);
			Assert.True(plain == null);
		}

		[Fact]
		public void FadesCallBackAndLoadLevel()
		{
			Game.Start();
			GameObject plain = new GameObject("plain");
			// To black over 0.5 s after 0.2 s: about 42 frames of 1/60 s.
			Game.Run("finished = 0 Jalledex.KCameraFade.StartAlphaFade({r=0,g=0,b=0,a=1}, false, 0.5, 0.2, function() finished = finished + 1 end)");
			FrameLoop.Run(38);
			Assert.Equal(0.0, Game.Get("finished"));
			FrameLoop.Run(30);
			Assert.Equal(1.0, Game.Get("finished"));
			Assert.Equal(Color.black, Object.FindObjectOfType<KCameraFade>().m_CurrentScreenOverlayColor);
			// A step that ends just short of the target still finishes; so does a fade started from a callback.
			Game.Run(@"Jalledex.KCameraFade.StartAlphaFade({r=0,g=0,b=0,a=1}, true, 1, 0, function() finished = finished + 1
				Jalledex.KCameraFade.StartAlphaFade({r=0,g=0,b=0,a=1}, true, 0.25, 0, function() finished = finished + 1 end) end)");
			FrameLoop.Run(80);
			Assert.Equal(3.0, Game.Get("finished"));

			Game.Run("Jalledex.KLevelLoadFade.FadeAndLoadLevel('arena', {r=1,g=1,b=1,a=1}, 0.2)");
			FrameLoop.Run(6);
			Assert.Equal("", Application.loadedLevelName);
			FrameLoop.Run(30);
			Assert.Equal("arena", Application.loadedLevelName);
			Assert.True(plain == null);
			Assert.Null(GameObject.Find("KLevelLoadFade"));
		}

		[Fact]
		public void LoadingTasksRunToProgressOne()
		{
			Game.Start();
			Prefab("fx/boom");
			Game.Run("local L = Jalledex.KLoadingPregress seen = {}"
				+ " L.AddLuaTask(function() seen[#seen + 1] = L.Progress end) L.AddAsyncTask()"
				+ " L.AddBatchLuaTask({function() seen[#seen + 1] = L.Progress end,"
				+ " function() Jalledex.KAnimationInfoLoader.LoadAnimationInfo({'fx/boom'}) end}) L.Start()");
			FrameLoop.Run(5);
			LuaTable seen = (LuaTable)Game.Get("seen");
			Assert.Equal(0.0, seen[1]);
			Assert.Equal(0.5, seen[2]);
			Game.Run("progress = Jalledex.KLoadingPregress.Progress");
			Assert.Equal(1.0, Game.Get("progress"));
			// The animated prefab was preloaded: its parked copy sits in the pool.
			Assert.Equal(1, GameObject.Find("ResourcePool").transform.childCount);

			// Cancel drops the steps not yet run.
			Game.Run("local L = Jalledex.KLoadingPregress L.AddLuaTask(function() ran = true end) L.Start() L.Cancel()");
			FrameLoop.Run(3);
			Assert.Null(Game.Get("ran"));
		}
	}
}
