/*
 * Flies a projectile out and back like the shuriken path, but returns at its own back speed and
 * can latch onto the first collider it touches on the way out. OnCollider turns it round early and
 * asks the hit object's root behavior to bind to it. Forward swaps in the back speed when the
 * outward time runs out.
 */
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    public class KFlatCatchPath : KFlatShurikenPath
    {
        protected Vector3 backSpeedVec;
        private Collider2D catchedColl;

        public override void OnBegin()
        {
            base.OnBegin();
            backSpeedVec = new Vector3(projectile.BackSpeedX, projectile.BackSpeedY);
            catchedColl = null;
        }

        internal override bool Forward()
        {
            bool timeUp = base.Forward();

            if(timeUp)
            {
                // The base has already turned back, so only the speed changes to BackSpeed.
                speedVec = backSpeedVec;
            }

            return timeUp;
        }

        public void OnCollider(GameObject self, LuaTable sender, Collider2D coll)
        {
            // Only the first touch during the outward leg catches; later touches and any touch on
            // the way back are ignored.
            if(catchedColl != null || !forward)
            {
                return;
            }

            KLuaReferenceBehavior colliderRootBehavior = KUtil.GetLuaReferenceRecursionUp(coll.gameObject, "root");

            catchedColl = coll;
            ToBackward();

            // ToBackward has just reset leftTime to MoveTime, so the bind lasts MoveTime plus 0.5,
            // e.g. 1.5 for a MoveTime of 1.
            colliderRootBehavior.OnCatched(self, sender, leftTime + 0.5f, KLuaReferenceBehavior.CatchType.BIND);
        }

        protected void ToBackward()
        {
            if(forward)
            {
                forward = false;
                speedVec = backSpeedVec;
                leftTime = projectile.MoveTime;
            }
        }
    }
}
