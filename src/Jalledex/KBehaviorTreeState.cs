namespace Jalledex
{
    /// <summary>
    /// A named state of a tree: the root a KBehaviorTree runs.
    /// </summary>
    public class KBehaviorTreeState : KDecorator
    {
        public KBehaviorTreeState(string name) : base(name)
        {
        }
    }
}
