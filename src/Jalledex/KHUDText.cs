using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    /// <summary>
    /// Floating text (damage numbers, buff marks) on the UI camera. An item is a label that moves
    /// through its points: times[i] is how long it takes to reach points[i] from the point before
    /// (the first from where it starts), and it is gone once all times have run. World items are
    /// placed where their world point shows through worldCamera; the others take their points as
    /// local positions under this object. The alpha and scale tweens (seconds since the item
    /// began, value) apply to every item. The lists handed in are copied, so callers may reuse them.
    /// </summary>
    public class KHUDText : KBehaviour
    {
        public enum HUD_Scale_Type
        {
            Default,
            Big,
            Small,
        }

        class Item
        {
            public UILabel label;
            public bool world;
            public float delay;
            public float time;
            public float scale;
            public List<float> times;
            public List<Vector3> points;
        }

        public Camera worldCamera;
        public Camera guiCamera;
        public UIFont font;
        public UILabel.Effect effect = UILabel.Effect.None;
        /// <summary>
        /// Items shown at once; a new item beyond it replaces the oldest.
        /// </summary>
        public int maxCount = 30;

        private List<Item> mItems = new List<Item>();
        private List<float> mAlphaTimes;
        private List<float> mAlphaValues;
        private List<float> mScaleTimes;
        private List<float> mScaleValues;

        public KHUDText()
        {
        }

        public void SetFont(string path)
        {
            GameObject go = LoadAssets(path) as GameObject;
            font = go == null ? null : go.GetComponent<UIFont>();
        }

        public void SetAlphaTween(LuaTable times, LuaTable values)
        {
            mAlphaTimes = KUtil.Table2Listf(times);
            mAlphaValues = KUtil.Table2Listf(values);
        }

        public void SetScaleTween(LuaTable times, LuaTable values)
        {
            mScaleTimes = KUtil.Table2Listf(times);
            mScaleValues = KUtil.Table2Listf(values);
        }

        public void AddItem(string text, Color color, LuaTable times, LuaTable points, HUD_Scale_Type scaleType)
        {
            _AddItem(text, color, 0f, KUtil.Table2Listf(times), KUtil.Table2List3f(points), scaleType);
        }

        public void AddWorldItem(string text, LuaTable times, LuaTable points)
        {
            AddWorldItem(text, Color.white, times, points);
        }

        public void AddWorldItem(string text, Color color, LuaTable times, LuaTable points)
        {
            _AddWorldItem(text, color, KUtil.Table2Listf(times), KUtil.Table2List3f(points), HUD_Scale_Type.Default);
        }

        /// <summary>
        /// color is 0xAARRGGBB.
        /// </summary>
        public void AddWorldItem1i(string text, uint color, LuaTable times, LuaTable points)
        {
            AddWorldItem(text, KUtil.Int2ARGB(color), times, points);
        }

        public void AddWorldItem3f(string text, float r, float g, float b, LuaTable times, LuaTable points)
        {
            AddWorldItem(text, new Color(r, g, b), times, points);
        }

        public void _AddWorldItem(string text, Color color, List<float> times, List<Vector3> worldPoints, HUD_Scale_Type scaleType)
        {
            Add(text, color, 0f, times, worldPoints, scaleType, true);
        }

        /// <summary>
        /// The item waits delay seconds, hidden, before it starts.
        /// </summary>
        public void _AddItem(string text, Color color, float delay, List<float> times, List<Vector3> points, HUD_Scale_Type scaleType)
        {
            Add(text, color, delay, times, points, scaleType, false);
        }

        private void Add(string text, Color color, float delay, List<float> times, List<Vector3> points, HUD_Scale_Type scaleType, bool world)
        {
            if (times == null || points == null || points.Count == 0)
            {
                return;
            }
            Item item;
            if (mItems.Count >= maxCount && mItems.Count > 0)
            {
                item = mItems[0];
                mItems.RemoveAt(0);
            }
            else
            {
                GameObject go = new GameObject("HUDText");
                go.transform.parent = transform;
                go.layer = gameObject.layer;
                item = new Item();
                item.label = go.AddComponent<UILabel>();
            }
            item.label.text = text;
            item.label.color = color;
            item.label.bitmapFont = font;
            item.label.effectStyle = effect;
            item.world = world;
            item.delay = delay;
            item.time = 0f;
            item.scale = scaleType == HUD_Scale_Type.Big ? 1.5f : scaleType == HUD_Scale_Type.Small ? 0.75f : 1f;
            item.times = new List<float>(times);
            item.points = new List<Vector3>(points);
            mItems.Add(item);
            Place(item);
        }

        void Update()
        {
            float dt = KTime.GetDeltaTime();
            for (int i = mItems.Count - 1; i >= 0; --i)
            {
                Item item = mItems[i];
                if (item.delay > 0f)
                {
                    item.delay -= dt;
                }
                else
                {
                    item.time += dt;
                }
                if (item.time >= Total(item.times))
                {
                    Destroy(item.label.gameObject);
                    mItems.RemoveAt(i);
                }
                else
                {
                    Place(item);
                }
            }
        }

        private static float Total(List<float> times)
        {
            float total = 0f;
            foreach (float t in times)
            {
                total += t;
            }
            return total;
        }

        private void Place(Item item)
        {
            // Walks the segments to the one under way at item.time.
            Vector3 point = item.points[0];
            float left = item.time;
            for (int i = 0; i < item.times.Count && i < item.points.Count; ++i)
            {
                Vector3 from = point;
                point = item.points[i];
                if (left < item.times[i])
                {
                    point = Vector3.Lerp(from, point, left / item.times[i]);
                    break;
                }
                left -= item.times[i];
            }
            Transform t = item.label.transform;
            if (item.world)
            {
                Camera world = worldCamera != null ? worldCamera : Camera.main;
                Camera gui = guiCamera != null ? guiCamera : GetComponent<Camera>();
                if (world != null && gui != null)
                {
                    Vector3 viewport = world.WorldToViewportPoint(point);
                    t.position = gui.ViewportToWorldPoint(new Vector3(viewport.x, viewport.y, 0f));
                }
            }
            else
            {
                t.localPosition = point;
            }
            float scale = item.scale * Curve(mScaleTimes, mScaleValues, item.time, 1f);
            t.localScale = new Vector3(scale, scale, 1f);
            item.label.alpha = item.delay > 0f ? 0f : Curve(mAlphaTimes, mAlphaValues, item.time, 1f);
        }

        /// <summary>
        /// The value at time, straight between the keys and held past the ends; whenNone without keys.
        /// </summary>
        private static float Curve(List<float> times, List<float> values, float time, float whenNone)
        {
            if (times == null || values == null || times.Count == 0 || values.Count == 0)
            {
                return whenNone;
            }
            int n = Mathf.Min(times.Count, values.Count);
            if (time <= times[0])
            {
                return values[0];
            }
            for (int i = 1; i < n; ++i)
            {
                if (time < times[i])
                {
                    return Mathf.Lerp(values[i - 1], values[i], (time - times[i - 1]) / (times[i] - times[i - 1]));
                }
            }
            return values[n - 1];
        }
    }
}
