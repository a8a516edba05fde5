/*
 * Flies a projectile outward on the linear path, then homes it back to the sender at a flat speed.
 * forward picks the leg: Forward runs the outward leg and flips the flag when its timer ends, and
 * Backward steers toward the sender's current position. OnUpdate reports done once leftTime
 * reaches zero or the sender is gone.
 */
using UnityEngine;

namespace Jalledex
{
    public class KFlatShurikenPath : KFlatLinearPath
    {
        protected Vector3 speedVec;
        private Vector3 dstPos;
        protected bool forward = true;

        internal override bool Forward()
        {
            bool timeUp = base.Forward();

            if (timeUp)
            {
                leftTime = projectile.MoveTime;
                forward = false;
            }

            return timeUp;
        }

        private void Backward()
        {
            float delta = KTime.GetDeltaTime();
            Transform tf = projectile.gameObject.transform;

            if (projectile.sender != null)
            {
                dstPos = projectile.sender.transform.position;
            }
            Vector3 curPos = tf.position;

            dstPos.y += projectile.fireOffset.y;
            Vector3 distancePos = dstPos - curPos;
            Vector3 n = distancePos.normalized;

            // Shortening the x gap by twice the direction's x makes the return end a little before
            // the sender's x.
            distancePos.x -= 2 * n.x;

            Vector3 speed = speedVec * delta;

            leftTime -= delta;
            // The return ends once one frame's step would cover the remaining gap. Otherwise both
            // speedVec components hold the same speed, so the step moves that speed times delta
            // along the direction.
            if (speed.sqrMagnitude >= distancePos.sqrMagnitude)
            {
                leftTime = 0;
            }
            else
            {
                tf.position = curPos + new Vector3(speed.x * n.x, speed.y * n.y, speed.z * n.z);
            }
        }

        public override void OnBegin()
        {
            forward = true;
            leftTime = projectile.MoveTime;
            // The return speed is the larger outward component on both axes, e.g. SpeedX -6 and
            // SpeedY 2 give 6.
            float mx = Mathf.Max(Mathf.Abs(projectile.SpeedX), Mathf.Abs(projectile.SpeedY));
            speedVec = new Vector3(mx, mx);
            dstPos = projectile.sender.transform.position;
        }

        public override bool OnUpdate()
        {
            if (projectile.sender == null || projectile.sender.Equals(null))
            {
                return true;
            }
            if (forward)
            {
                Forward();
            }
            else
            {
                Backward();
            }
            return leftTime <= 0;
        }

        public override void OnEnd()
        {
        }
    }
}
