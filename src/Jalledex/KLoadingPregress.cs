using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// A queue of loading steps run one per frame on the engine after Start, so a loading bar can
    /// be drawn between them. Progress is the share of steps done, from 0 to 1; the queue is empty
    /// again when all have run or after Cancel.
    /// </summary>
    public class KLoadingPregress
    {
        public static float Progress = 0;

        // A null entry is an async step: it runs nothing and gives the frame to work going on
        // elsewhere (a level or an asset loading).
        private static List<LuaFunction> mTasks = new List<LuaFunction>();
        private static IEnumerator mRunning;

        public static void AddLuaTask(LuaFunction task)
        {
            mTasks.Add(task);
        }

        /// <summary>
        /// Adds the functions tasks[1], tasks[2], ... in order.
        /// </summary>
        public static void AddBatchLuaTask(LuaTable tasks)
        {
            foreach (object task in KUtil.Table2List(tasks))
            {
                mTasks.Add(task as LuaFunction);
            }
        }

        public static void AddAsyncTask()
        {
            mTasks.Add(null);
        }

        public static void Start()
        {
            Progress = 0;
            mRunning = DoTasks(mTasks);
            mTasks = new List<LuaFunction>();
            KEngine.Instance.StartCoroutine(mRunning);
        }

        public static void Cancel()
        {
            if (mRunning != null && KEngine.Instance != null)
                KEngine.Instance.StopCoroutine(mRunning);
            mRunning = null;
            mTasks.Clear();
        }

        private static IEnumerator DoTasks(List<LuaFunction> tasks)
        {
            for (int i = 0; i < tasks.Count; ++i)
            {
                yield return null;
                if (tasks[i] != null)
                {
                    KLuaFunc.Call(tasks[i]);
                    tasks[i].Dispose();
                }
                Progress = (float)(i + 1) / tasks.Count;
            }
            Progress = 1;
            mRunning = null;
        }
    }
}
