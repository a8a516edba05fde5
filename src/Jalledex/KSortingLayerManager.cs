namespace Jalledex
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Sorts the enabled KSortingLayerBehaviours each frame and gives each its index in that order.
    /// </summary>
    public class KSortingLayerManager : KSingleton<KSortingLayerManager>
    {
        private List<KSortingLayerBehavior> mItems = new List<KSortingLayerBehavior>();

        public void Add(KSortingLayerBehavior item)
        {
            if (!mItems.Contains(item))
            {
                mItems.Add(item);
            }
        }

        public void Remove(KSortingLayerBehavior item)
        {
            mItems.Remove(item);
        }

        public void Update()
        {
            // Destroyed objects compare equal to null.
            mItems.RemoveAll(item => item == null);
            // OrderBy is stable, so equal offsets keep their order from frame to frame.
            mItems = mItems.OrderBy(item => item).ToList();
            for (int i = 0; i < mItems.Count; ++i)
            {
                mItems[i].SetSortingIndex(i);
            }
        }
    }
}
