namespace Jalledex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using LuaInterface;
    using UnityEngine;

    /// <summary>
    /// Shared helpers: value conversion from Lua, child lookup, horizontal flip (a y rotation of
    /// 180 degrees), colours, touches and the screen.
    /// </summary>
    public static class KUtil
    {
        public static Vector2 GetCameraSize()
        {
            return new Vector2(Screen.width, Screen.height);
        }

        public static bool IsTouchDown()
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    return true;
                }
            }
            return Input.GetMouseButtonDown(0);
        }

        public static bool IsTouchUp()
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                TouchPhase phase = Input.GetTouch(i).phase;
                if (phase == TouchPhase.Ended || phase == TouchPhase.Canceled)
                {
                    return true;
                }
            }
            return Input.GetMouseButtonUp(0);
        }

        #region Values from Lua
        /// <summary>
        /// Numbers of any type and numeric strings; null gives 0.
        /// </summary>
        public static float Obj2Float(object o)
        {
            return o == null ? 0f : Convert.ToSingle(o, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Like Obj2Float, truncated toward zero.
        /// </summary>
        public static int Obj2Int(object o)
        {
            return o == null ? 0 : (int)Convert.ToDouble(o, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// false for null, false, 0 and any string ParseBool rejects.
        /// </summary>
        public static bool Obj2Bool(object o)
        {
            if (o == null)
            {
                return false;
            }
            if (o is bool)
            {
                return (bool)o;
            }
            if (o is string)
            {
                return ParseBool((string)o);
            }
            return Convert.ToDouble(o, CultureInfo.InvariantCulture) != 0;
        }

        /// <summary>
        /// "1" and "true" (any case) are true.
        /// </summary>
        public static bool ParseBool(string s)
        {
            return s != null && (s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The values t[1], t[2], ... up to the first nil.
        /// </summary>
        public static List<object> Table2List(LuaTable t)
        {
            if (t == null)
            {
                return null;
            }
            List<object> list = new List<object>();
            for (int i = 1; ; ++i)
            {
                object v = t[i];
                if (v == null)
                {
                    return list;
                }
                list.Add(v);
            }
        }

        public static List<float> Table2Listf(LuaTable t)
        {
            List<object> values = Table2List(t);
            return values == null ? null : values.ConvertAll(Obj2Float);
        }

        /// <summary>
        /// Entries are {x=, y=} tables (or Vector2 values).
        /// </summary>
        public static List<Vector2> Table2List2f(LuaTable t)
        {
            List<object> values = Table2List(t);
            return values == null ? null : values.ConvertAll(v => (Vector2)ToVector3(v));
        }

        /// <summary>
        /// Entries are {x=, y=, z=} tables (or Vector3 values); a missing z is 0.
        /// </summary>
        public static List<Vector3> Table2List3f(LuaTable t)
        {
            List<object> values = Table2List(t);
            return values == null ? null : values.ConvertAll(ToVector3);
        }

        private static Vector3 ToVector3(object v)
        {
            if (v is Vector3)
            {
                return (Vector3)v;
            }
            if (v is Vector2)
            {
                Vector2 v2 = (Vector2)v;
                return new Vector3(v2.x, v2.y, 0f);
            }
            LuaTable t = (LuaTable)v;
            return new Vector3(Obj2Float(t["x"]), Obj2Float(t["y"]), Obj2Float(t["z"]));
        }
        #endregion

        /// <summary>
        /// 0xAARRGGBB to a Color.
        /// </summary>
        public static Color Int2ARGB(uint argb)
        {
            return new Color(((argb >> 16) & 0xff) / 255f, ((argb >> 8) & 0xff) / 255f, (argb & 0xff) / 255f, ((argb >> 24) & 0xff) / 255f);
        }

        public static T GetOrAddComnponent<T>(this GameObject go) where T : Component
        {
            T comp = go.GetComponent<T>();
            if (comp == null)
            {
                comp = go.AddComponent<T>();
            }
            return comp;
        }

        /// <summary>
        /// The object itself or its nearest ancestor with a UIPanel, else null.
        /// </summary>
        public static GameObject GetPanelParent(GameObject go)
        {
            for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
            {
                if (t.GetComponent<UIPanel>() != null)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Destroys every child at once, so the object has none afterwards.
        /// </summary>
        public static void DestroyChildren(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            for (int i = go.transform.childCount - 1; i >= 0; --i)
            {
                UnityEngine.Object.DestroyImmediate(go.transform.GetChild(i).gameObject);
            }
        }

        #region Children
        /// <summary>
        /// The first descendant (depth first) with the name, else null.
        /// </summary>
        public static Transform GetChildRecursion(Transform root, string name)
        {
            if (root == null)
            {
                return null;
            }
            for (int i = 0; i < root.childCount; ++i)
            {
                Transform child = root.GetChild(i);
                if (child.name == name)
                {
                    return child;
                }
                Transform found = GetChildRecursion(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static GameObject GetChildRecursion(GameObject root, string name)
        {
            Transform t = GetChildRecursion(root == null ? null : root.transform, name);
            return t == null ? null : t.gameObject;
        }

        /// <summary>
        /// Follows a "a/b/c" path of child names from the object, else null.
        /// </summary>
        public static GameObject FindChildWithPath(GameObject root, string path)
        {
            Transform t = root == null ? null : root.transform;
            foreach (string name in path.Split('/'))
            {
                Transform next = null;
                for (int i = 0; t != null && i < t.childCount && next == null; ++i)
                {
                    if (t.GetChild(i).name == name)
                    {
                        next = t.GetChild(i);
                    }
                }
                t = next;
            }
            return t == null ? null : t.gameObject;
        }
        #endregion

        #region Flip
        /// <summary>
        /// Flipped means turned about y by 180 degrees (5 degrees either way), as KMoveBehavior tests.
        /// </summary>
        public static bool IsHorizontalFlip(Transform t)
        {
            float angleY = Mathf.Abs(t.rotation.eulerAngles.y);
            return 175f < angleY && angleY < 185f;
        }

        public static bool IsHorizontalFlip(GameObject go)
        {
            return IsHorizontalFlip(go.transform);
        }

        public static void HorizontalFlip(Transform t)
        {
            Vector3 angles = t.localEulerAngles;
            angles.y = angles.y + 180f >= 360f ? angles.y - 180f : angles.y + 180f;
            t.localEulerAngles = angles;
        }

        /// <summary>
        /// Flips the target when needed so it faces the way the source faces.
        /// </summary>
        public static void CopyFlip(GameObject from, GameObject to)
        {
            if (IsHorizontalFlip(from) != IsHorizontalFlip(to))
            {
                HorizontalFlip(to.transform);
            }
        }
        #endregion

        /// <summary>
        /// The mask bit of the named layer, 0 for an unknown name.
        /// </summary>
        public static int GetLayerMask(string layerName)
        {
            int layer = LayerMask.NameToLayer(layerName);
            return layer < 0 ? 0 : 1 << layer;
        }

        /// <summary>
        /// The bounds of the object's renderer; empty bounds at its position without one.
        /// </summary>
        public static Bounds GetSpriteBounds(GameObject go)
        {
            Renderer r = go.renderer;
            return r != null ? r.bounds : new Bounds(go.transform.position, Vector3.zero);
        }

        /// <summary>
        /// Moves the body by (dx, dy) over time seconds at constant velocity, then stops it.
        /// </summary>
        public static void MoveRigidBody2DLength(GameObject go, float dx, float dy, float time)
        {
            Rigidbody2D body = go.rigidbody2D;
            if (time <= 0f || KEngine.Instance == null)
            {
                go.transform.position += new Vector3(dx, dy, 0f);
                return;
            }
            body.velocity = new Vector2(dx / time, dy / time);
            KEngine.Instance.StartCoroutine(StopBody(body, time));
        }

        private static IEnumerator StopBody(Rigidbody2D body, float time)
        {
            yield return new WaitForSeconds(time);
            if (body != null)
            {
                body.velocity = Vector2.zero;
            }
        }

        public static void CameraShake(string shakeName, int times)
        {
            if (KEngine.cameraShake != null)
            {
                KEngine.cameraShake.Shake(shakeName, times);
            }
        }

        /// <summary>
        /// A ghost of the object's sprite: a new object at the same place and facing, drawn just
        /// behind it with the material at materialPath. Null when the object has no sprite.
        /// </summary>
        public static GameObject CreateAvatars(GameObject go, string materialPath)
        {
            SpriteRenderer source = go.GetComponent<SpriteRenderer>();
            if (source == null)
            {
                return null;
            }
            GameObject ghost = new GameObject(go.name + "_ghost");
            ghost.transform.position = go.transform.position;
            ghost.transform.rotation = go.transform.rotation;
            ghost.transform.localScale = go.transform.lossyScale;
            SpriteRenderer sr = ghost.AddComponent<SpriteRenderer>();
            sr.sprite = source.sprite;
            sr.color = source.color;
            sr.sortingLayerID = source.sortingLayerID;
            sr.sortingOrder = source.sortingOrder - 1;
            Material material = KAssertManager.LoadResource(materialPath) as Material;
            if (material != null)
            {
                sr.material = material;
            }
            return ghost;
        }

        #region Combat
        /// <summary>
        /// A pooled instance of the prefab at path (KResourcePool), active and unparented, its
        /// Animator back at normal speed; null when the path loads nothing.
        /// </summary>
        public static GameObject ParserAndInitAnimation(string path)
        {
            GameObject go = KResourcePool.FetchGameObject(path);
            Animator animator = go == null ? null : go.GetComponent<Animator>();
            if (animator != null)
            {
                animator.speed = 1f;
            }
            return go;
        }

        /// <summary>
        /// Adds a KLuaAnimationEvent known by moduleName; an empty scriptPath gives it no module.
        /// </summary>
        public static KLuaAnimationEvent AddLuaAnimationEventBehavior(GameObject go, string scriptPath, string moduleName)
        {
            KLuaAnimationEvent behavior = go.AddComponent<KLuaAnimationEvent>();
            behavior.ModuleName = moduleName;
            behavior.SetScriptPath(scriptPath);
            return behavior;
        }

        /// <summary>
        /// The first KLuaReferenceBehavior whose ModuleName is moduleName, on the object or its
        /// nearest ancestor; null when there is none.
        /// </summary>
        public static KLuaReferenceBehavior GetLuaReferenceRecursionUp(GameObject go, string moduleName)
        {
            for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
            {
                foreach (KLuaReferenceBehavior behavior in t.GetComponents<KLuaReferenceBehavior>())
                {
                    if (behavior.ModuleName == moduleName)
                    {
                        return behavior;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the effect at path at (x, y), facing as the object faces and drawn just in front
        /// of what stands there; it goes back to the pool when its clip ends.
        /// </summary>
        public static void PlayHitEffectImplement(GameObject go, float x, float y, string path)
        {
            GameObject effect = ParserAndInitAnimation(path);
            if (effect == null)
            {
                return;
            }
            effect.transform.position = new Vector3(x, y, go.transform.position.z);
            CopyFlip(go, effect);
            GetOrAddComnponent<KSortingLayerBehavior>(effect).BaseOffset = -0.01f;
            KLuaAnimationEvent behavior = effect.GetComponent<KLuaAnimationEvent>();
            if (behavior != null)
            {
                behavior.CacheOnDestroy = true;
            }
        }
        #endregion
    }
}
