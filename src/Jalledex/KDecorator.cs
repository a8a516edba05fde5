namespace Jalledex
{
    /// <summary>
    /// A node with one child, run with ChildParameters; succeeds when it has no child.
    /// </summary>
    public class KDecorator : KAIBehavior
    {
        public KAIBehavior Child;
        public KBehaviorParameterCollection ChildParameters;

        public KDecorator(string name) : base(name)
        {
        }

        public override KBehaviorResult Execute(KBehaviorTreeStatus status, KBehaviorParameterCollection parameters)
        {
            return Child == null ? KBehaviorResult.Success : Child.Execute(status, ChildParameters);
        }

        public override void ResetBehavior(KBehaviorTreeStatus status)
        {
            base.ResetBehavior(status);
            if (Child != null)
            {
                Child.ResetBehavior(status);
            }
        }
    }
}
