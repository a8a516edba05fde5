namespace Jalledex
{
    using System.Collections.Generic;

    public enum KCompositeType
    {
        Sequence,
        Loop,
        Random,
    }

    /// <summary>
    /// A node with an ordered list of children, each added with its parameters (may be null).
    /// </summary>
    public abstract class KComposite : KAIBehavior
    {
        public List<KAIBehavior> Children = new List<KAIBehavior>();
        public List<KBehaviorParameterCollection> Parameters = new List<KBehaviorParameterCollection>();

        public KComposite(string name) : base(name)
        {
        }

        public abstract KCompositeType CompositeType { get; }

        public void Add(KAIBehavior child, KBehaviorParameterCollection parameters)
        {
            Children.Add(child);
            Parameters.Add(parameters);
        }

        public bool Remove(KAIBehavior child)
        {
            int i = Children.IndexOf(child);
            if (i < 0)
            {
                return false;
            }
            Children.RemoveAt(i);
            Parameters.RemoveAt(i);
            return true;
        }

        public void RemoveAll()
        {
            Children.Clear();
            Parameters.Clear();
        }

        public override void ResetBehavior(KBehaviorTreeStatus status)
        {
            base.ResetBehavior(status);
            foreach (KAIBehavior child in Children)
            {
                child.ResetBehavior(status);
            }
        }

        /// <summary>
        /// Runs the children in order from data[0], the child to go on with: stops at the first
        /// that fails (Failure) or runs on (Running, resumed there next tick), and at an interrupt
        /// (Running, resumed at the next child); Success when all succeeded.
        /// </summary>
        protected KBehaviorResult RunChildren(KBehaviorTreeStatus status, int[] data)
        {
            for (; data[0] < Children.Count; ++data[0])
            {
                if (status.IsInterrupted)
                {
                    return KBehaviorResult.Running;
                }
                KBehaviorResult r = Children[data[0]].Execute(status, Parameters[data[0]]);
                if (r == KBehaviorResult.Running)
                {
                    return r;
                }
                if (r == KBehaviorResult.Failure)
                {
                    data[0] = 0;
                    return r;
                }
            }
            data[0] = 0;
            return KBehaviorResult.Success;
        }
    }
}
