/*
 * Tints every SpriteRenderer in a GameObject's hierarchy from one color to another over time,
 * driven by its own Update rather than Go. Reset, called from KTween's sprite color methods,
 * stores the timing, colors, loop mode and Lua callback. It then collects the renderers if needed
 * and applies the start color. Update advances by KTime's delta, waits out the delay and writes
 * the interpolated color each frame. Each renderer's color at collection time is kept, so
 * ForceColor applies a color as a multiplier on it.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

namespace Jalledex
{
    public class KTweenSpriteColor : MonoBehaviour
    {
        private class TweenSpriteColorItem
        {
            public SpriteRenderer render;
            public Color originColor;
        }

        public static string DefaultIgnoreNode = "Shadow";

        private List<TweenSpriteColorItem> items = new List<TweenSpriteColorItem>();

        private float time = 0;
        /// <summary>
        /// Uses the same codes as KTween's loop constants; -1 is LoopNone.
        /// </summary>
        private int loop = -1;
        private float duration;
        private float delay;

        private Color destColor;
        private Color originColor;
        private bool isFinished = false;

        public bool useSpriteColor = false;
        public bool resetRenderer = false;
        public LuaFunction callback;
        
        /// <summary>
        /// Releases the Lua callback. Update's play-once path calls the callback but does not
        /// dispose it, so disposal happens here or on the next Reset.
        /// </summary>
        void OnDestroy()
        {
            if (callback != null)
                callback.Dispose();
            callback = null;
        }

        //just destroy itself
        public void Destroy()
        {
            // Puts the sprites back at their captured colors multiplied by the current start
            // color, which ping-pong may have swapped, then removes only this component.
            ForceColor(originColor);
            Destroy(this);
        }

        public void Reset(float duration,
                          float delay,
                          Color originColor,
                          Color destColor,
                          int loop,
                          LuaFunction callback)
        {
            if (this.callback != null)
                this.callback.Dispose();

            this.duration = duration;
            this.delay = delay;
            this.originColor = originColor;
            this.destColor = destColor;
            this.loop = loop;

            this.callback = callback;
            this.isFinished = false;
            time = 0f;

            // Renderers are collected once and reused by later Resets unless resetRenderer is set.
            // Sprites added afterwards are then missed, and the captured colors stay as they were
            // first seen.
            if (resetRenderer || items.Count == 0)
                ReinitRenderer();

            ForceColor(this.originColor);
        }

        private void ReinitRenderer()
        {
            items.Clear();
            InitRenderer(gameObject.transform, true);
        }


        private void InitRenderer(Transform transform, bool isRoot)
        {
            var obj = transform.gameObject;

            // The subtree of any child carrying a KLuaReferenceBehavior is skipped entirely; the
            // root is exempt from this check.
            if (!isRoot && obj.GetComponent<KLuaReferenceBehavior>() != null)
                return;

            var render = obj.GetComponent<SpriteRenderer>();
            if (render != null)
            {
                var item = new TweenSpriteColorItem
                {
                    render = render,
                    originColor = render.color
                };

                items.Add(item);
            }

            var count = transform.childCount;
            for (int index = 0; index < count; index++)
            {
                InitRenderer(transform.GetChild(index), false);
            }
        }

        /// <summary>
        /// Blends channel by channel; a value of 0 gives c1 and 1 gives c2.
        /// </summary>
        private Color lerpColor(Color c1, Color c2, float value)
        {
            return new Color(c1.r + (c2.r - c1.r) * value,
                             c1.g + (c2.g - c1.g) * value,
                             c1.b + (c2.b - c1.b) * value,
                             c1.a + (c2.a - c1.a) * value);

        }

        private void ForceColor(Color c)
        {
            var count = items.Count;
            for (int index = 0; index < count; index++)
            {
                var item = items[index];
                var render = item.render;
                if (render == null ||
                    render.Equals(null))
                    continue;

                // Color multiplication works per channel, so white leaves the captured color
                // unchanged.
                render.color = item.originColor * c;
            }
        }

        void Update()
        {
            if (this.isFinished == true)
                return;

            time += KTime.GetDeltaTime();
            // Nothing is written until the delay has passed. Example: with delay 0.5 and duration
            // 2, a time of 1.5 gives elapse 1 and value 0.5, which is halfway.
            if (time <= delay)
                return;

            var elapse = time - delay;

            float value = elapse / duration;
            value = Mathf.Clamp(value, 0, 1);


            isFinished = elapse >= duration;

            var count = items.Count;
            // With useSpriteColor set, the blend is applied on top of each sprite's own color;
            // otherwise every sprite gets the same absolute color.
            if (useSpriteColor)
            {
                for (int index = 0; index < count; index++)
                {
                    var item = items[index];
                    var render = item.render;
                    if (render == null ||
                        render.Equals(null))
                        continue;

                    // Both ends are multiplied by each sprite's own color, as ForceColor does.
                    render.color = lerpColor(item.originColor * originColor, item.originColor * destColor, value);
                }
            }
            else
            {
                Color tmpColor = this.lerpColor(originColor, destColor, value);
                
                for (int index = 0; index < count; index++)
                {
                    var item = items[index];
                    var render = item.render;
                    if (render == null ||
                        render.Equals(null))
                        continue;

                    render.color = tmpColor;
                }
            }

            if (isFinished)
            {
                if (loop == KTween.LoopNone)
                {
                    // When playing once, isFinished stays true, so every later Update returns at
                    // once.
                    if (callback != null)
                        callback.Call();
                }
                else
                {
                    // LoopFromBegin snaps back to the start color before the next pass. Any loop
                    // value other than the three named codes just restarts with the same colors.
                    if (loop == KTween.LoopFromBegin)
                    {
                        ForceColor(originColor);
                    }
                    else if (loop == KTween.LoopPingPong)
                    {
                        Color c = originColor;
                        originColor = destColor;
                        destColor = c;
                    }

                    // Looping modes reset time to 0, so the delay is waited out again on every
                    // pass.
                    isFinished = false;
                    time = 0;
                }
            }
        }
    }

}
