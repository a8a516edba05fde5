namespace Jalledex
{
    /// <summary>
    /// Runs one child picked at random by weight (the "weight" parameter it was added with, 1
    /// without one); a running child is run again until it ends. The weights are summed by
    /// UpdateTotalWeight, which Add and Remove do not call.
    /// </summary>
    public class KRandomSelector : KComposite
    {
        public const string WeightKey = "weight";

        public static IRandomService RandomService = new KRandomService();

        private float mTotalWeight;

        public KRandomSelector(string name) : base(name)
        {
        }

        public override KCompositeType CompositeType
        {
            get { return KCompositeType.Random; }
        }

        public float GetWeight(int index)
        {
            KBehaviorParameterCollection p = Parameters[index];
            return p == null ? 1f : p.GetFloat(WeightKey, 1f);
        }

        public void SetWeight(int index, float weight)
        {
            if (Parameters[index] == null)
            {
                Parameters[index] = new KBehaviorParameterCollection();
            }
            Parameters[index][WeightKey] = weight;
        }

        public void UpdateTotalWeight()
        {
            mTotalWeight = 0f;
            for (int i = 0; i < Children.Count; ++i)
            {
                mTotalWeight += GetWeight(i);
            }
        }

        /// <summary>
        /// data[0] is the running child + 1, or 0 when a new child is to be picked. Fails when
        /// the total weight is 0.
        /// </summary>
        public override KBehaviorResult Execute(KBehaviorTreeStatus status, KBehaviorParameterCollection parameters)
        {
            int[] data = status.GetNodeData(this);
            if (data[0] == 0 || data[0] > Children.Count)
            {
                data[0] = Pick();
                if (data[0] == 0)
                {
                    return KBehaviorResult.Failure;
                }
            }
            int i = data[0] - 1;
            KBehaviorResult r = Children[i].Execute(status, Parameters[i]);
            if (r != KBehaviorResult.Running)
            {
                data[0] = 0;
            }
            return r;
        }

        // The child whose share of [0, total weight) holds the random number, + 1; 0 for none.
        private int Pick()
        {
            if (mTotalWeight <= 0f)
            {
                return 0;
            }
            float r = RandomService.Range(0f, mTotalWeight);
            int last = 0;
            for (int i = 0; i < Children.Count; ++i)
            {
                float w = GetWeight(i);
                if (w <= 0f)
                {
                    continue;
                }
                last = i + 1;
                if (r < w)
                {
                    break;
                }
                r -= w;
            }
            return last;
        }
    }
}
