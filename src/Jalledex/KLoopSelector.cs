namespace Jalledex
{
    /// <summary>
    /// Runs its children in order LoopCount times over; fails at the first child that fails.
    /// </summary>
    public class KLoopSelector : KComposite
    {
        public int LoopCount = 1;

        public KLoopSelector(string name) : base(name)
        {
        }

        public override KCompositeType CompositeType
        {
            get { return KCompositeType.Loop; }
        }

        /// <summary>
        /// data[1] counts the rounds done, so a running child resumes in its round.
        /// </summary>
        public override KBehaviorResult Execute(KBehaviorTreeStatus status, KBehaviorParameterCollection parameters)
        {
            int[] data = status.GetNodeData(this);
            for (; data[1] < LoopCount; ++data[1])
            {
                KBehaviorResult r = RunChildren(status, data);
                if (r == KBehaviorResult.Failure)
                {
                    data[1] = 0;
                }
                if (r != KBehaviorResult.Success)
                {
                    return r;
                }
            }
            data[1] = 0;
            return KBehaviorResult.Success;
        }
    }
}
