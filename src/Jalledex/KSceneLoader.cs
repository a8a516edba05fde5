/*
 * Builds a 2D scene from a zipped binary stream and describes its map objects to Lua. LoadScene
 * reads the bytes and passes them to LoadSceneSerializable. That method reads a header holding the
 * parallax layer lists, a box size and center, and edge points, followed by one string dictionary
 * per node. A first pass instantiates the nodes not excluded by the filter mask and remaps
 * background sorting layers. It also writes one Lua table per map node into data, keyed by
 * instance id. A second pass parents the objects and records parent names. The node named "Map"
 * becomes the background object, with camera follow, parallax, colliders and four edge blockers.
 * CreateSceneObject rebuilds a single object from one such table through KResourcePool.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LuaInterface;
using UnityEngine;

namespace Jalledex
{
    public static class KSceneLoader
    {
        /// <summary>
        /// Enum values are the ids used as indices into SortLayerValue and stored in LayerIdNames.
        /// </summary>
        public enum SortingLayerId
        {
            Background3 = 3,
            Background2 = 2,
            Background1 = 1,
            Load = 7,
            Shadow = 5,
            Default = 0,
            Effect = 6,
            Foreground1 = 4,
        }

        /// <summary>
        /// Indexed by SortingLayerId value, giving a rank: Background3 is 0, Background2 is 1,
        /// Background1 is 2, Load is 3, Shadow is 4, Default is 5, Effect is 6 and Foreground1 is
        /// 7. Load's rank is the cut-off for background remapping.
        /// </summary>
        public static int[] SortLayerValue = { 5, 2, 1, 0, 7, 4, 6, 3 };

        private static Dictionary<string, int> LayerIdNames = null;

        /// <summary>
        /// Builds the name-to-id table once, on first use.
        /// </summary>
        private static void InitLayerIdNames()
        {
            if (LayerIdNames == null)
            {
                LayerIdNames = new Dictionary<string, int>
                {
                    { "Background3", (int)SortingLayerId.Background3 },
                    { "Background2", (int)SortingLayerId.Background2 },
                    { "Background1", (int)SortingLayerId.Background1 },
                    { "Load", (int)SortingLayerId.Load },
                    { "Shadow", (int)SortingLayerId.Shadow },
                    { "Default", (int)SortingLayerId.Default },
                    { "Effect", (int)SortingLayerId.Effect },
                    { "Foreground1", (int)SortingLayerId.Foreground1 },
                };
            }
        }

        private static int Name2LayerId(string name)
        {
            InitLayerIdNames();
            // A name not in the table throws KeyNotFoundException.
            return LayerIdNames[name];
        }

        /// <summary>
        /// For layers ranked at or below Load, it moves everything to Background1 and packs the
        /// rank into the order in bands of 2000, keeping the old relative stacking. For example,
        /// Background2 (rank 1) with order 50 becomes 50 + 2000 = 2050, capped at 3999. Background3
        /// (rank 0) with order 2500 is capped to 1999. Higher-ranked layers return false and keep
        /// their values.
        /// </summary>
        private static bool GetOptBackgroundLayerInfo(int sortingLayerID, int sortingOrder, out int layerId, out int order)
        {
            layerId = sortingLayerID;
            order = sortingOrder;

            int dstLayer = SortLayerValue[(int)SortingLayerId.Load];
            int layer = SortLayerValue[sortingLayerID];
            if (layer <= dstLayer)
            {
                layerId = (int)SortingLayerId.Background1;
                int a = sortingOrder + layer * 2000;
                int b = (layer + 1) * 2000;
                // The cap keeps the order inside its own band, so a large order cannot spill into
                // the next layer's band.
                a = Mathf.Min(a, b - 1);
                order = a;
                return true;
            }

            return false;
        }

        private static void OptBackgroundRender(SpriteRenderer renderer)
        {
            if (renderer == null)
                return;
            int layerId = 0;
            int order = 0;
            if (GetOptBackgroundLayerInfo(renderer.sortingLayerID, renderer.sortingOrder, out layerId, out order))
            {
                renderer.sortingLayerID = layerId;
                renderer.sortingOrder = order;
            }
        }

        /// <summary>
        /// Remaps every child SpriteRenderer, but the KEffectLayerSetting and Animator only on the
        /// root object. Animators stop applying root motion and cull based on their renderers.
        /// </summary>
        private static void OptBackgroundObject(GameObject gameObject)
        {
            SpriteRenderer[] pathSRs = gameObject.GetComponentsInChildren<SpriteRenderer>();
            if (pathSRs != null && pathSRs.Length > 0)
            {
                for (int i = 0; i < pathSRs.Length; ++i)
                {
                    OptBackgroundRender(pathSRs[i]);
                }
            }

            KEffectLayerSetting layerSetting = gameObject.GetComponent<KEffectLayerSetting>();
            if (layerSetting != null)
            {
                int layerId = 0;
                int order = 0;
                // The setting stores a layer name, so it is converted to an id first; an unknown
                // name throws here.
                if (GetOptBackgroundLayerInfo(Name2LayerId(layerSetting.sortingLayerName), layerSetting.sortingOrder, out layerId, out order))
                {
                    layerSetting.sortingLayerName = "Background1";
                    layerSetting.sortingOrder = order;
                }
            }

            Animator animator = gameObject.GetComponent<Animator>();
            if (animator != null)
            {
                animator.applyRootMotion = false;
                animator.cullingMode = AnimatorCullingMode.BasedOnRenderers;
            }
        }

        /// <summary>
        /// Turns every BoxCollider2D in the hierarchy into a trigger. A null object is a no-op.
        /// </summary>
        private static void OptDynamicObject(GameObject gameObject)
        {
            if (gameObject == null)
                return;

            BoxCollider2D[] pathSRs = gameObject.GetComponentsInChildren<BoxCollider2D>();
            if (pathSRs != null && pathSRs.Length > 0)
            {
                for (int i = 0; i < pathSRs.Length; ++i)
                {
                    BoxCollider2D collider = pathSRs[i];
                    collider.isTrigger = true;
                }
            }

            Animator animator = gameObject.GetComponent<Animator>();
            if (animator != null)
            {
                animator.applyRootMotion = false;
                animator.cullingMode = AnimatorCullingMode.BasedOnRenderers;
            }
        }

        /// <summary>
        /// Expects a table of the shape written by LoadSceneSerializable: asset, position, rotation
        /// and scale subtables, name, and optional type and animatorSpeed. Only ArgumentException
        /// is caught; other exceptions, such as a missing subtable, propagate to the caller.
        /// </summary>
        public static GameObject CreateSceneObject(LuaTable data)
        {
            if (data == null)
                return null;

            GameObject gameObject = null;
            string name = string.Empty;
            try
            {
                name = data["asset"].ToString();

                LuaTable posData = (LuaTable)data["position"];
                Vector3 pos = new Vector3(KUtil.Obj2Float(posData["x"]), KUtil.Obj2Float(posData["y"]), KUtil.Obj2Float(posData["z"]));
                posData.Dispose();

                LuaTable rotData = (LuaTable)data["rotation"];
                Vector3 rot = new Vector3(KUtil.Obj2Float(rotData["x"]), KUtil.Obj2Float(rotData["y"]), KUtil.Obj2Float(rotData["z"]));
                rotData.Dispose();

                LuaTable scaleData = (LuaTable)data["scale"];
                Vector3 scale = new Vector3(KUtil.Obj2Float(scaleData["x"]), KUtil.Obj2Float(scaleData["y"]), KUtil.Obj2Float(scaleData["z"]));
                scaleData.Dispose();

                // An empty asset gives a bare GameObject; otherwise the instance comes from the
                // pool, already activated and detached.
                if (string.IsNullOrEmpty(name))
                {
                    gameObject = new GameObject();
                }
                else
                {
                    gameObject = KResourcePool.FetchGameObject(name);
                    KDebugHelp.Assert(gameObject != null, "CreateSceneObject failed:{0}!!!", name);
                    if (gameObject == null)
                        return null;
                }

                Animator animator = gameObject.GetComponent<Animator>();
                gameObject.transform.localPosition = pos;
                gameObject.transform.localRotation = Quaternion.Euler(rot);
                gameObject.transform.localScale = scale;
                gameObject.name = data["name"].ToString();
                object typeObj = data["type"];

                // Objects with no type, or any type other than kTypeAction, get their box
                // colliders turned into triggers.
                if (typeObj == null || KUtil.Obj2Int(typeObj) != (int)KConst.SceneObjType.kTypeAction)
                {
                    OptDynamicObject(gameObject);
                }

                object speedObj = data["animatorSpeed"];
                // An absent animatorSpeed leaves the Animator's speed as it is;
                // LoadSceneSerializable exports the key only when the speed differs from 1.
                if (speedObj != null && animator)
                {
                    animator.speed = KUtil.Obj2Float(speedObj);
                }

                data.Dispose();

            }
            catch (System.ArgumentException e)
            {
                KDebugHelp.PrintWarning("Instance: [" + name + "] failed! msg=" + e.Message);
            }

            // After a caught ArgumentException, the object as set up so far, or null, is still
            // returned.
            return gameObject;
        }

        private static string get(Dictionary<string, string> map, string key)
        {
            // TryGetValue overwrites result, so a missing key yields null, not string.Empty.
            string result = string.Empty;
            map.TryGetValue(key, out result);
            return result;
        }

        /// <summary>
        /// Missing, empty or unparseable values give defaultValue.
        /// </summary>
        private static float getFloat(Dictionary<string, string> map, string key, float defaultValue = 0)
        {
            float result = defaultValue;
            string value = string.Empty;
            map.TryGetValue(key, out value);
            if (string.IsNullOrEmpty(value))
                return result;
            // Parsing follows the current culture's number format.
            if (!float.TryParse(value, out result))
                result = defaultValue;
            return result;
        }

        /// <summary>
        /// The stream layout is read strictly in order: parallax layer ids, parallax scales, box
        /// size, box center, edge point count and points, then node count and node dictionaries.
        /// fliter is a bit mask of node types that are not instantiated.
        /// </summary>
        private static void LoadSceneSerializable(byte[] bytes, LuaTable data, int fliter)
        {
            KMemoryInputStream memStream = KIOUtil.Unzip(bytes, 0, bytes.Length);
            KDataInputStream dis = new KDataInputStream(memStream);

            // Comma-separated instance ids of parallax layers, paired by index with the
            // comma-separated scales that follow.
            string exLayer = dis.ReadUTF8String();
            string exLayerScale = dis.ReadUTF8String();

            Vector2 boxSize = Vector2.zero;
            boxSize.x = dis.ReadFloat();
            boxSize.y = dis.ReadFloat();

            Vector2 boxCenter = Vector2.zero;
            boxCenter.x = dis.ReadFloat();
            boxCenter.y = dis.ReadFloat();

            int pointNum = dis.ReadInt32();
            Vector2[] points = null;
            // A zero or negative count gives an empty point array.
            if (pointNum > 0)
            {
                points = new Vector2[pointNum];
                for (int i = 0; i < pointNum; ++i)
                {
                    points[i] = new Vector2(dis.ReadFloat(), dis.ReadFloat());
                }
            }
            else
            {
                points = new Vector2[0];
            }

            // idMap holds only nodes that produced a GameObject; nameMap records every node's
            // name, including filtered ones, so parent names can still be resolved.
            Dictionary<int, GameObject> idMap = new Dictionary<int, GameObject>();
            Dictionary<int, string> nameMap = new Dictionary<int, string>();
            // 资源缓冲
            Dictionary<string, UnityEngine.Object> assetBuffers = new Dictionary<string, UnityEngine.Object>();
            GameObject bgObj = null;

            // All dictionaries are read before any are processed, so the second pass can resolve
            // parents that appear later in the list.
            int nodeNum = dis.ReadInt32();
            List<Dictionary<string, string>> dataList = new List<Dictionary<string, string>>();
            for (int i = 0; i < nodeNum; ++i)
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                KIOUtil.StreamReadDict(dis, dict);
                dataList.Add(dict);
            }

            foreach (var dict in dataList)
            {
                // 构建场景节点
                string rname = get(dict, "name");
                string asset = get(dict, "asset");

                // The "Map" node is always built as an empty GameObject, whatever its asset value.
                bool isBgNode = rname == "Map";
                // get returns null for a missing key, so this normalizes asset to empty; the Lua
                // table then always receives a string.
                asset = asset == null ? string.Empty : asset;
                if (isBgNode)
                    asset = string.Empty;

                string id = get(dict, "id");
                // type and instanceId are required; a missing value makes int.Parse throw, which
                // aborts the whole load inside LoadScene's catch.
                int type = int.Parse(get(dict, "type"));
                string instId = get(dict, "instanceId");
                int instanceId = int.Parse(instId);
                string moveLen = get(dict, "moveLen");
                string tag = get(dict, "tag");
                string trapType = get(dict, "trap");
                string areaType = get(dict, "areaType");
                string sitType = get(dict, "sitType");
                string once = get(dict, "once");
                string speedX = get(dict, "speedX");
                string speedY = get(dict, "speedY");
                string wave = get(dict, "wave");
                string group = get(dict, "group");
                string alwaysVisible = get(dict, "alwaysVisible");
                string wakeUp = get(dict, "wakeUp");
                string appear = get(dict, "appear");
                string wakeupObj = get(dict, "wakeupObj");
                string targetObj = get(dict, "targetObj");
                string delay = get(dict, "delay");

                string Animator_Speed = get(dict, "AnimatorSpeed");
                // Defaults to 1 when the key is absent.
                float AnimatorSpeed = 1f;
                if (!string.IsNullOrEmpty(Animator_Speed))
                {
                    AnimatorSpeed = float.Parse(Animator_Speed);
                }

                Vector3 position = Vector3.zero;
                Vector3 rotation = Vector3.zero;
                Vector3 scale = Vector3.one;

                Vector2 posToLeftTop = Vector2.zero;
                Vector2 sizeToLeftTop = Vector2.zero;

                position.x = getFloat(dict, "position_x");
                position.y = getFloat(dict, "position_y");
                position.z = getFloat(dict, "position_z");

                rotation.x = getFloat(dict, "rotation_x");
                rotation.y = getFloat(dict, "rotation_y");
                rotation.z = getFloat(dict, "rotation_z");

                scale.x = getFloat(dict, "scale_x", 1);
                scale.y = getFloat(dict, "scale_y", 1);
                scale.z = getFloat(dict, "scale_z", 1);

                posToLeftTop.x = getFloat(dict, "left", 0);
                posToLeftTop.y = getFloat(dict, "top", 0);
                sizeToLeftTop.x = getFloat(dict, "width", 0);
                sizeToLeftTop.y = getFloat(dict, "height", 0);

                posToLeftTop.x = getFloat(dict, "area_left");
                posToLeftTop.y = getFloat(dict, "area_top");
                sizeToLeftTop.x = getFloat(dict, "area_width");
                sizeToLeftTop.y = getFloat(dict, "area_height");

                GameObject gameObject = null;
                // The node is skipped when its type shares any bit with the mask: type 4 with
                // fliter 6 gives 4 & 6 = 4, so no object is built, but its Lua entry is still
                // written.
                bool isNotEffect = (type & fliter) != 0;
                if (!isNotEffect)
                {
                    if (string.IsNullOrEmpty(asset) || isBgNode)
                    {
                        gameObject = new GameObject();
                        gameObject.transform.localPosition = position;
                        gameObject.transform.localRotation = Quaternion.Euler(rotation);
                    }
                    else
                    {
                        UnityEngine.Object rObj = null;
                        assetBuffers.TryGetValue(asset, out rObj);
                        if (rObj == null)
                        {
                            rObj = KAssertManager.LoadResource(asset);
                            assetBuffers[asset] = rObj;
                        }

                        try
                        {
                            // A failed Instantiate, for example from a null asset, leaves
                            // gameObject null; the node still gets its name and Lua entry.
                            gameObject = UnityEngine.Object.Instantiate(rObj, position, Quaternion.Euler(rotation)) as GameObject;
                        }
                        catch (System.ArgumentException e)
                        {
                            KDebugHelp.PrintWarning("Instance: [" + asset + "] failed! msg=" + e.Message);
                        }
                    }
                }

                // Trigger areas are marked static and get no Lua entry.
                bool appearOnMap = type != (int)KConst.SceneObjType.kTypeTriggerArea;
                if (gameObject != null)
                {
                    gameObject.isStatic = !appearOnMap;
                    gameObject.name = rname;
                    gameObject.transform.localScale = scale;
                    idMap[instanceId] = gameObject;

                    // 设置sortingLayer
                    SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
                    // Renderers without a sorting layer name get KSortingLayerBehavior.
                    if (renderer != null && renderer.sortingLayerName == string.Empty)
                    {
                        gameObject.AddComponent<KSortingLayerBehavior>();
                    }

                    // 设置是否应该静止播放动画
                    Animator animator = gameObject.GetComponent<Animator>();
                    if (animator != null)
                    {
                        animator.speed = AnimatorSpeed;
                    }

                    // Only the first Map node is kept. Later ones are destroyed, and continue
                    // skips the rest of the loop, so they get no name and no Lua entry.
                    if (isBgNode)
                    {
                        if (bgObj == null)
                        {
                            bgObj = gameObject;
                        }
                        else
                        {
                            MonoBehaviour.Destroy(gameObject);
                            continue;
                        }
                    }

                    // 优化非动态场景物体
                    OptBackgroundObject(gameObject);
                }

                // Recorded whether or not an object was built.
                nameMap[instanceId] = rname;
                if (appearOnMap)
                {
                    LuaTable table = KSingleton<KLuaManager>.Instance.CreateTable();
                    if (type != (int)KConst.SceneObjType.kTypeAction)
                    {
                        // gameObject may be null here for filtered nodes; OptDynamicObject ignores
                        // null.
                        OptDynamicObject(gameObject);
                    }

                    table["name"] = rname;
                    // id is required for map nodes; a missing value throws and aborts the load.
                    table["id"] = int.Parse(id);
                    table["instanceId"] = instanceId;
                    table["type"] = type;
                    if (!string.IsNullOrEmpty(delay))
                    {
                        table["delay"] = float.Parse(delay);
                    }
                    // The speed is exported only when it is not 1, matching CreateSceneObject,
                    // which leaves the Animator alone without it.
                    if (AnimatorSpeed != 1)
                    {
                        table["animatorSpeed"] = AnimatorSpeed;
                    }
                    if (!string.IsNullOrEmpty(moveLen))
                    {
                        table["moveLen"] = float.Parse(moveLen);
                    }
                    if (!string.IsNullOrEmpty(tag))
                    {
                        table["tag"] = tag;
                    }
                    if (!string.IsNullOrEmpty(trapType))
                    {
                        table["trap"] = int.Parse(trapType);
                    }
                    if (!string.IsNullOrEmpty(areaType))
                    {
                        table["areaType"] = int.Parse(areaType);
                    }
                    if (!string.IsNullOrEmpty(sitType))
                    {
                        table["sitType"] = int.Parse(sitType);
                    }
                    if (!string.IsNullOrEmpty(once))
                    {
                        table["once"] = KUtil.ParseBool(once);
                    }
                    if (!string.IsNullOrEmpty(speedX))
                    {
                        table["speedX"] = float.Parse(speedX);
                    }
                    if (!string.IsNullOrEmpty(speedY))
                    {
                        table["speedY"] = float.Parse(speedY);
                    }
                    // The area is exported only when both vectors are non-zero; an area at (0,0)
                    // with width 5 is omitted.
                    if(Vector2.zero != sizeToLeftTop && Vector2.zero != posToLeftTop)
                    {
                        table["areaLeft"] = posToLeftTop.x;
                        table["areaTop"] = posToLeftTop.y;
                        table["areaWidth"] = sizeToLeftTop.x;
                        table["areaHeight"] = sizeToLeftTop.y;
                    }
                    // canpass
                    string sit = get(dict, "sit");
                    if (!string.IsNullOrEmpty(sit))
                    {
                        table["sit"] = KUtil.ParseBool(sit);
                    }
                    // pose
                    string pose = get(dict, "pose");
                    if (!string.IsNullOrEmpty(pose))
                    {
                        table["pose"] = pose;
                    }
                    // wave
                    if (!string.IsNullOrEmpty(wave))
                    {
                        int waveValue = int.Parse(wave);
                        // A wave of 0 is stored as 1.
                        table["wave"] = waveValue == 0 ? 1 : waveValue;
                    }
                    // group
                    if (!string.IsNullOrEmpty(group))
                    {
                        int groupValue = int.Parse(group);
                        // As with wave, a group of 0 is stored as 1.
                        table["group"] = groupValue == 0 ? 1 : groupValue;
                    }
                    // alwaysVisible
                    if (!string.IsNullOrEmpty(alwaysVisible))
                    {
                        table["alwaysVisible"] = KUtil.ParseBool(alwaysVisible);
                    }
                    // wakeUp
                    if (!string.IsNullOrEmpty(wakeUp))
                    {
                        table["wakeUp"] = int.Parse(wakeUp);
                    }
                    // appear
                    if (!string.IsNullOrEmpty(appear))
                    {
                        table["appear"] = int.Parse(appear);
                    }
                    // wakeUp obj
                    if (!string.IsNullOrEmpty(wakeupObj))
                    {
                        table["wakeupObjId"] = int.Parse(wakeupObj);
                    }
                    // target obj
                    if (!string.IsNullOrEmpty(targetObj))
                    {
                        table["targetObjId"] = int.Parse(targetObj);
                    }
                    // asset
                    table["asset"] = asset;
                    // parent
                    string parent = get(dict, "parent");
                    if (!string.IsNullOrEmpty(parent))
                    {
                        table["parent"] = int.Parse(parent);
                    }

                    LuaTable vecTable = KSingleton<KLuaManager>.Instance.CreateTable();
                    vecTable["x"] = position.x;
                    vecTable["y"] = position.y;
                    vecTable["z"] = position.z;
                    // Each vector table is released right after being stored in table, and a new
                    // one is created for the next vector.
                    table["position"] = vecTable;
                    vecTable.Dispose();
                    vecTable = KSingleton<KLuaManager>.Instance.CreateTable();
                    vecTable["x"] = rotation.x;
                    vecTable["y"] = rotation.y;
                    vecTable["z"] = rotation.z;
                    table["rotation"] = vecTable;
                    vecTable.Dispose();
                    vecTable = KSingleton<KLuaManager>.Instance.CreateTable();
                    vecTable["x"] = scale.x;
                    vecTable["y"] = scale.y;
                    vecTable["z"] = scale.z;
                    table["scale"] = vecTable;
                    vecTable.Dispose();

                    // Entries are keyed by instance id, so a duplicate id overwrites the earlier
                    // node's table.
                    data[instanceId] = table;
                    table.Dispose();
                }
            }

            // Parenting waits until every object exists, so a child may appear before its parent
            // in the list.
            foreach (var dict in dataList)
            {
                string parent = get(dict, "parent");
                string instId = get(dict, "instanceId");
                if (!string.IsNullOrEmpty(parent))
                {
                    GameObject instObj = null;
                    GameObject parentObj = null;

                    int instanceId = int.Parse(instId);
                    int parentId = int.Parse(parent);

                    idMap.TryGetValue(instanceId, out instObj);
                    idMap.TryGetValue(parentId, out parentObj);

                    // Parenting is skipped if either node produced no object. Assigning
                    // transform.parent keeps the child's world position.
                    if (instObj != null && parentObj != null)
                    {
                        instObj.transform.parent = parentObj.transform;
                    }

                    // Lookups return null for nodes without a Lua entry, such as trigger areas.
                    // parentName comes from nameMap, so it is set even when the parent was
                    // filtered out.
                    LuaTable table = data[int.Parse(instId)] as LuaTable;
                    if (table != null)
                    {
                        string n;
                        if (nameMap.TryGetValue(int.Parse(parent), out n))
                        {
                            table["parentName"] = n;
                        }
                        table.Dispose();
                    }
                }
            }

            // 设置背景对象
            KDebugHelp.Assert(bgObj != null, "Load map error (has no Map node!)");
            // Without a Map node bgObj is null, the load fails here, and LoadScene logs the
            // exception.
            bgObj.layer = LayerMask.NameToLayer("Map");
            bgObj.AddComponent<KCameraFollow>();
            KBackgroundParallax parallax = bgObj.AddComponent<KBackgroundParallax>();

            if (!string.IsNullOrEmpty(exLayer))
            {
                // Layer i pairs with scale i. An unknown id leaves a null Transform slot but still
                // gets its scale; a shorter scale list throws.
                string[] layerArray = Regex.Split(exLayer, ",");
                string[] layerScaleArray = Regex.Split(exLayerScale, ",");
                parallax.layers = new Transform[layerArray.Length];
                parallax.parallaxScales = new float[layerArray.Length];
                for (int i = 0; i < layerArray.Length; ++i)
                {
                    string layerObj = layerArray[i];
                    int id = int.Parse(layerObj);
                    GameObject bgLayer = null;
                    idMap.TryGetValue(id, out bgLayer);
                    if (bgLayer != null)
                    {
                        parallax.layers[i] = bgLayer.transform;
                    }
                    else
                    {
                        KDebugHelp.Print("can't find layer:" + id);
                    }
                    parallax.parallaxScales[i] = float.Parse(layerScaleArray[i]);
                }
            }

            // boxcollider
            BoxCollider2D boxCollider = bgObj.GetOrAddComnponent<BoxCollider2D>();
            // The box stores the map's stored bounds but is left disabled.
            boxCollider.center = boxCenter;
            boxCollider.size = boxSize;
            boxCollider.isTrigger = false;
            boxCollider.enabled = false;

            // 边缘碰撞
            EdgeCollider2D edgeCollider = bgObj.GetOrAddComnponent<EdgeCollider2D>();
            edgeCollider.isTrigger = false;
            edgeCollider.points = points;

            // Finds the leftmost and rightmost edge points. For points at x = -10, 3 and 25, the
            // blockers go at -10 and 25 plus the map's world x.
            Vector2[] collPoints = edgeCollider.points;
            Vector2 minPoint = new Vector2(float.MaxValue, 0);
            Vector2 maxPoint = new Vector2(float.MinValue, 0);
            foreach (Vector2 p in collPoints)
            {
                if (p.x < minPoint.x)
                    minPoint = p;
                if (p.x > maxPoint.x)
                    maxPoint = p;
            }
            // 添加左右挡板
            AddBlocker("fly_blocker_left", "FlyBlock", minPoint.x + edgeCollider.transform.position.x);
            // Each side gets one blocker on the FlyBlock layer and one on the Map layer.
            AddBlocker("fly_blocker_right", "FlyBlock", maxPoint.x + edgeCollider.transform.position.x);
            AddBlocker("ground_blocker_left", "Map", minPoint.x + edgeCollider.transform.position.x);
            AddBlocker("ground_blocker_right", "Map", maxPoint.x + edgeCollider.transform.position.x);
        }

        /// <summary>
        /// Every exception is logged, not rethrown, so data may be left partly filled on failure.
        /// fliter is the bit mask of node types not to instantiate.
        /// </summary>
        public static void LoadScene(string path, LuaTable data, int fliter)
        {
            KDebugHelp.Print("LoadScene:{0}", path);
            byte[] bytes = KAssertManager.LoadBytes(path, false, ".assetbundle");
            try
            {
                LoadSceneSerializable(bytes, data, fliter);
            }
            catch (System.Exception e)
            {
                KDebugHelp.Error("Can't load map:{0}, reason:{1}", path, e.ToString());
            }
        }
        #region load scene

        /// <summary>
        /// 添加挡板
        /// </summary>
        private static void AddBlocker(string name, string layer, float x)
        {
            // Creates an unparented, 0.1-wide, 99999-tall box at world x, centered on y = 0, on
            // the named layer.
            GameObject blocker = new GameObject(name);
            blocker.layer = LayerMask.NameToLayer(layer);
            blocker.transform.position = new Vector3(x, 0, 0);
            BoxCollider2D boxCollider = blocker.AddComponent<BoxCollider2D>();
            boxCollider.size = new Vector2(0.1f, 99999f);
        }

        #endregion
    }
}
