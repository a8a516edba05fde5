/*
 * Destroys the stored Go tween and chain when its GameObject is destroyed, so neither outlives the
 * object.
 */
using UnityEngine;

namespace Jalledex
{
    public class KTweenAutoDestroy : MonoBehaviour
    {
        public GoTween tween;
        public GoTweenChain chain;
        void OnDestroy()
        {
            if (tween != null)
                tween.destroy();

            if (chain != null)
                chain.destroy();
        }
    }
}
