using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Puts every renderer under this object (particles, meshes, sprites) on one sorting layer and
    /// order.
    /// </summary>
    public class KEffectLayerSetting : MonoBehaviour
    {
        public string mSortingLayerName = "Default";
        public int mSortingOrder = 0;

        public string sortingLayerName
        {
            get { return mSortingLayerName; }
            set
            {
                mSortingLayerName = value;
                Apply();
            }
        }

        public int sortingOrder
        {
            get { return mSortingOrder; }
            set
            {
                mSortingOrder = value;
                Apply();
            }
        }

        void Start()
        {
            Apply();
        }

        private void Apply()
        {
            Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < renderers.Length; ++i)
            {
                renderers[i].sortingLayerName = mSortingLayerName;
                renderers[i].sortingOrder = mSortingOrder;
            }
        }
    }
}
