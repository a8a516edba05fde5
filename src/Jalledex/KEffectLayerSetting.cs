/*
 * Start applies the stored layer name and order once. Each property setter then stores its value
 * and applies it at once, so changes made through sortingLayerName or sortingOrder reach the
 * renderers immediately.
 */
using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Puts the renderers under this object other than sprites (particles, meshes) on one sorting
    /// layer and order; sprites keep their own.
    /// </summary>
    public class KEffectLayerSetting : MonoBehaviour
    {
        /// <summary>
        /// Writing this field or mSortingOrder directly, rather than through the properties,
        /// changes nothing until Start or a property set.
        /// </summary>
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
            // This includes renderers on this object itself; inactive children and renderers added
            // after the last Apply are left as they are.
            Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < renderers.Length; ++i)
            {
                if (renderers[i] is SpriteRenderer)
                    continue;
                renderers[i].sortingLayerName = mSortingLayerName;
                renderers[i].sortingOrder = mSortingOrder;
            }
        }
    }
}
