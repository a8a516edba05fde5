namespace Jalledex
{
    using System;
    using UnityEngine;

    /// <summary>
    /// Gives a 2D object its draw order among the others: KSortingLayerManager sorts all enabled
    /// behaviours by offset each frame (higher offset = further back = drawn first) and hands each
    /// its place, which becomes its renderer's sortingOrder.
    /// </summary>
    public class KSortingLayerBehavior : MonoBehaviour, IComparable<KSortingLayerBehavior>
    {
        /// <summary>
        /// The object's row on the ground, its y (KMoveBehavior keeps it while jumping).
        /// </summary>
        public float ZOffset;
        public float BaseOffset;
        private int mSortingIndex = -1;

        private void Awake()
        {
            Reset();
        }

        private void OnEnable()
        {
            KSingleton<KSortingLayerManager>.Instance.Add(this);
        }

        private void OnDisable()
        {
            KSingleton<KSortingLayerManager>.Instance.Remove(this);
        }

        /// <summary>
        /// Back to the defaults: the row is the current y, no base offset.
        /// </summary>
        public void Reset()
        {
            ZOffset = transform.position.y;
            BaseOffset = 0f;
        }

        public float GetOffset()
        {
            return BaseOffset + ZOffset;
        }

        public void SetSortingIndex(int index)
        {
            if (index == mSortingIndex)
            {
                return;
            }
            mSortingIndex = index;
            Renderer r = gameObject.renderer;
            if (r != null)
            {
                r.sortingOrder = index;
            }
        }

        public int CompareTo(KSortingLayerBehavior other)
        {
            return other.GetOffset().CompareTo(GetOffset());
        }
    }
}
