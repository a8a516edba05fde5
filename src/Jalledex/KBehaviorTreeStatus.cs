namespace Jalledex
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;

    /// <summary>
    /// The run of one tree: the pass counter, the interrupt flag, the last exception, the actions
    /// still running, and what each node keeps between ticks.
    /// </summary>
    public class KBehaviorTreeStatus
    {
        private KBehaviorTree mTree;
        private Dictionary<KAIBehavior, int[]> mNodeData = new Dictionary<KAIBehavior, int[]>();

        public KBehaviorTreeStatus(KBehaviorTree tree)
        {
            mTree = tree;
            RunningActions = new List<KAIBehavior>();
        }

        public KBehaviorTree Tree
        {
            get { return mTree; }
        }

        public int UpdateId { get; private set; }

        public bool IsInterrupted { get; private set; }

        /// <summary>
        /// What the last pass threw, or null.
        /// </summary>
        public Exception Exception { get; internal set; }

        /// <summary>
        /// The actions that answered "running" in this pass.
        /// </summary>
        public List<KAIBehavior> RunningActions { get; private set; }

        /// <summary>
        /// Starts a pass.
        /// </summary>
        public void Begin()
        {
            ++UpdateId;
            IsInterrupted = false;
            Exception = null;
            RunningActions.Clear();
        }

        /// <summary>
        /// Stops the pass: no further child runs, and the next pass goes on where this one stopped.
        /// </summary>
        public void Interrupt()
        {
            IsInterrupted = true;
        }

        /// <summary>
        /// The tree's own script module, else the one its Load read.
        /// </summary>
        public LuaTable GetModule()
        {
            return mTree.GetModuleTable() ?? mTree.LoadedModule;
        }

        /// <summary>
        /// The function of that name in GetModule(), else the global one, else null.
        /// </summary>
        public LuaFunction GetLuaFunc(string name)
        {
            LuaTable module = GetModule();
            LuaFunction f = module == null ? null : KLuaBehavior.GetFunction(module, name);
            return f ?? KSingleton<KLuaManager>.Instance._GetFunction(name);
        }

        internal int[] GetNodeData(KAIBehavior node)
        {
            int[] data;
            if (!mNodeData.TryGetValue(node, out data))
            {
                data = new int[2];
                mNodeData[node] = data;
            }
            return data;
        }

        internal void RemoveNodeData(KAIBehavior node)
        {
            mNodeData.Remove(node);
        }
    }
}
