using System;
using System.Collections.Generic;

namespace Jalledex
{
    /// <summary>
    /// Hands work from other threads to the main thread: Run may be called from any thread, and
    /// Update (called by KEngine each frame) runs everything queued so far, in order.
    /// </summary>
    public class KSyncHelp : KSingleton<KSyncHelp>
    {
        public delegate void Runnable();

        private readonly Queue<Runnable> mQueue = new Queue<Runnable>();

        public void Run(Runnable runnable)
        {
            if (runnable == null)
            {
                return;
            }
            lock (mQueue)
            {
                mQueue.Enqueue(runnable);
            }
        }

        public void Update()
        {
            Runnable[] items;
            lock (mQueue)
            {
                if (mQueue.Count == 0)
                {
                    return;
                }
                items = mQueue.ToArray();
                mQueue.Clear();
            }
            foreach (Runnable r in items)
            {
                try
                {
                    r();
                }
                catch (Exception e)
                {
                    KDebugHelp.Error(e.ToString());
                }
            }
        }
    }
}
