namespace Jalledex
{
    using LuaInterface;

    /// <summary>
    /// What a node gives back from one tick.
    /// </summary>
    public enum KBehaviorResult
    {
        Success,
        Failure,
        Running,
    }

    /// <summary>
    /// A node of a behaviour tree. A plain KAIBehavior is a leaf action: the Lua function of its
    /// name in the tree's module (or a global one), called as f(status, parameters). It fails when
    /// the function returns false or "failure", is still running when it returns "running", and
    /// succeeds otherwise. What a node keeps between ticks is kept in the status, so one node can
    /// serve many trees.
    /// </summary>
    public class KAIBehavior
    {
        public string Name;

        public KAIBehavior(string name)
        {
            Name = name;
        }

        public virtual KBehaviorResult Execute(KBehaviorTreeStatus status, KBehaviorParameterCollection parameters)
        {
            LuaFunction f = status.GetLuaFunc(Name);
            if (f == null)
            {
                throw new KExceitpion("no Lua function for the action " + Name);
            }
            object ret = KLuaFunc.CallReturn(f, status, parameters);
            f.Dispose();
            if (false.Equals(ret) || "failure".Equals(ret))
            {
                return KBehaviorResult.Failure;
            }
            if ("running".Equals(ret))
            {
                status.RunningActions.Add(this);
                return KBehaviorResult.Running;
            }
            return KBehaviorResult.Success;
        }

        /// <summary>
        /// Forgets what this node (and the nodes under it) kept for the status.
        /// </summary>
        public virtual void ResetBehavior(KBehaviorTreeStatus status)
        {
            status.RemoveNodeData(this);
        }
    }
}
