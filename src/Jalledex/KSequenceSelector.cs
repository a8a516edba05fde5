namespace Jalledex
{
    /// <summary>
    /// Runs its children in order; fails at the first child that fails.
    /// </summary>
    public class KSequenceSelector : KComposite
    {
        public KSequenceSelector(string name) : base(name)
        {
        }

        public override KCompositeType CompositeType
        {
            get { return KCompositeType.Sequence; }
        }

        public override KBehaviorResult Execute(KBehaviorTreeStatus status, KBehaviorParameterCollection parameters)
        {
            return RunChildren(status, status.GetNodeData(this));
        }
    }
}
