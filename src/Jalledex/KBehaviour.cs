namespace Jalledex
{
    using System;
    using System.Collections;
    using LuaInterface;
    using UnityEngine;

    /// <summary>
    /// Base of the project's components: Lua functions called after a delay or repeatedly, a
    /// coroutine driven by a delegate, asset loading, child lookup, horizontal flip and destroying
    /// itself. Subclasses declare their own Unity callbacks, so all of this runs on coroutines.
    /// </summary>
    public class KBehaviour : MonoBehaviour
    {
        /// <summary>
        /// One step of a coroutine: called once a frame until it returns false.
        /// </summary>
        public delegate bool CoroutineDelegate();

        // FinishInvoke bumps it; pending Invoke/RepeatInvoke coroutines of an older value stop.
        private int mInvokeVersion;

        public void StartCoroutineDelegate(CoroutineDelegate step)
        {
            if (step != null)
            {
                StartCoroutine(RunDelegate(step));
            }
        }

        private IEnumerator RunDelegate(CoroutineDelegate step)
        {
            while (step())
            {
                yield return null;
            }
        }

        /// <summary>
        /// Calls f(this) after delay seconds.
        /// </summary>
        public void Invoke(LuaFunction f, float delay)
        {
            if (f != null)
            {
                StartCoroutine(DoInvoke(f, delay, -1f, mInvokeVersion));
            }
        }

        /// <summary>
        /// Calls f(this) after delay seconds, then every repeatRate seconds until FinishInvoke.
        /// </summary>
        public void RepeatInvoke(LuaFunction f, float delay, float repeatRate)
        {
            if (f != null)
            {
                StartCoroutine(DoInvoke(f, delay, repeatRate, mInvokeVersion));
            }
        }

        /// <summary>
        /// Cancels every pending Invoke and RepeatInvoke of this component.
        /// </summary>
        public void FinishInvoke()
        {
            ++mInvokeVersion;
        }

        private IEnumerator DoInvoke(LuaFunction f, float delay, float repeatRate, int version)
        {
            float wait = delay;
            while (true)
            {
                if (wait > 0f)
                {
                    yield return new WaitForSeconds(wait);
                }
                else
                {
                    yield return null;
                }
                if (version != mInvokeVersion)
                {
                    yield break;
                }
                try
                {
                    KLuaFunc.Call(f, this);
                }
                catch (Exception e)
                {
                    // A failing function is not called again.
                    KDebugHelp.Error(e.ToString());
                    yield break;
                }
                if (repeatRate < 0f)
                {
                    yield break;
                }
                wait = repeatRate;
            }
        }

        public UnityEngine.Object LoadAssets(string path)
        {
            return KAssertManager.LoadResource(path);
        }

        /// <summary>
        /// The first descendant with the name, searched depth first.
        /// </summary>
        public Transform GetChildRecursion(string name)
        {
            return KUtil.GetChildRecursion(transform, name);
        }

        public GameObject GetGameObjectChildWithName(string name)
        {
            return KUtil.GetChildRecursion(gameObject, name);
        }

        public void HorizontalFlip()
        {
            KUtil.HorizontalFlip(transform);
        }

        public void DestorySelf()
        {
            Destroy(gameObject);
        }

        public void DelayDestroy(float seconds)
        {
            Destroy(gameObject, seconds);
        }

        public void DelayDestorySelfUntilAnimEnd()
        {
            DelayDestoryUntilAnimEnd(gameObject);
        }

        /// <summary>
        /// Destroys the object once the current state of its Animator has played through; at once
        /// when it has no Animator.
        /// </summary>
        public void DelayDestoryUntilAnimEnd(GameObject go)
        {
            if (go != null)
            {
                StartCoroutine(DestroyAtAnimEnd(go));
            }
        }

        private IEnumerator DestroyAtAnimEnd(GameObject go)
        {
            Animator animator = go.GetComponent<Animator>();
            while (go != null && animator != null && animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
            {
                yield return null;
            }
            if (go != null)
            {
                Destroy(go);
            }
        }
    }
}
