/*
 * Replays a group of NGUI tweeners in a loop. Start hooks onto the group's longest-running enabled
 * tweener, and its finish marks the run done. Update then waits Delay seconds before playing the
 * group again in the Forward direction. Times counts the replays left: 0 stops them, and the
 * default of -1 only falls further, so the group keeps repeating.
 */
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    public class KTweenPlayer : MonoBehaviour
    {
        public float Delay;
        public int TweenGroup;
        public int Times = -1;
        public bool Forward = true;
        public bool IncludeChildren = true;

        private bool isFinished;
        private float finishPassedTime;

        void Start()
        {               
            UITweener[] childTweeners = IncludeChildren ? gameObject.GetComponentsInChildren<UITweener>() : gameObject.GetComponents<UITweener>();
            UITweener lastTweener = null;
            if (childTweeners.Length > 0)
            {
                float lastDelay = float.MinValue;
                for (int i = 0, cnt = childTweeners.Length; i < cnt; i++)
                {
                    UITweener tweener = childTweeners[i];
                    // The tweener that ends last, by duration plus delay, gets the finish hook.
                    // With A at 0.5 + 1.0 and B at 0 + 1.2, A wins, and a tie goes to the later
                    // one in the array.
                    if (tweener.tweenGroup == TweenGroup && tweener.enabled && lastDelay <= tweener.duration + tweener.delay)
                    {
                        lastDelay = tweener.duration + tweener.delay;
                        lastTweener = tweener;
                    }
                }
            }

            if (lastTweener != null)
            {
                // The final false keeps the callback across finishes, so every replay reports
                // back.
                EventDelegate.Add(lastTweener.onFinished, OnFinished, false);
            }
        }

        public void Play(bool forward)
        {
            UITweener[] childTweeners = IncludeChildren ? gameObject.GetComponentsInChildren<UITweener>() : gameObject.GetComponents<UITweener>();
            if (childTweeners.Length > 0)
            {
                for (int i = 0, cnt = childTweeners.Length; i < cnt; i++)
                {
                    UITweener tweener = childTweeners[i];
                    if (tweener.tweenGroup == TweenGroup)
                    {
                        tweener.Play(forward);
                        // Play sets the direction and ResetToBeginning restarts the tweener from
                        // the start, including disabled tweeners in the group.
                        tweener.ResetToBeginning();
                    }
                }
            }
        }

        void Update()
        {
            if (isFinished)
            {
                if (Times == 0)
                {
                    return;
                }

                finishPassedTime += Time.deltaTime;
                if (finishPassedTime >= Delay)
                {
                    Times--;
                    isFinished = false;
                    Play(Forward);
                }
            }
        }

        private void OnFinished()
        {
            isFinished = true;
            finishPassedTime = 0;
        }
    }
}
