using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// A shadow kept under its target: at the target's x and on its ground row (the take-off
    /// height while a KMoveBehavior target is in the air), sorted just behind the target.
    /// </summary>
    public class KShadowFollowTarget : KBehaviour
    {
        public GameObject mTarget;
        public KSortingLayerBehavior mSortingLayer;

        public KShadowFollowTarget()
        {
        }

        public void SetTarget(GameObject target)
        {
            mTarget = target;
            mSortingLayer = KUtil.GetOrAddComnponent<KSortingLayerBehavior>(gameObject);
            LateUpdate();
        }

        void LateUpdate()
        {
            if (mTarget == null)
            {
                return;
            }
            Vector3 pos = mTarget.transform.position;
            KMoveBehavior move = mTarget.GetComponent<KMoveBehavior>();
            float groundY = move != null && !move.grounded ? move.jumpBeginPos.y : pos.y;
            transform.position = new Vector3(pos.x, groundY, transform.position.z);
            if (mSortingLayer != null)
            {
                mSortingLayer.ZOffset = groundY;
                mSortingLayer.BaseOffset = 0.01f;
            }
        }
    }
}
