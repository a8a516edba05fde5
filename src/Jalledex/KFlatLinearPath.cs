/*
 * Moves a projectile in a straight line at its SpeedX and SpeedY each frame until its MoveTime has
 * elapsed; OnBegin arms the timer and OnUpdate reports when it has run out.
 */
using UnityEngine;

namespace Jalledex
{
    public class KFlatLinearPath : KProjectilePath
    {
        public KProjectile projectile;
        internal float leftTime;
        internal virtual bool Forward()
        {
            float delta = KTime.GetDeltaTime();
            Transform tf = projectile.gameObject.transform;
            Vector3 curPos = tf.position;
            curPos.x += (projectile.SpeedX * delta);
            curPos.y += (projectile.SpeedY * delta);
            tf.position = curPos;

            // For example, a MoveTime of 1 with frames of 0.02 ends after 50 frames.
            leftTime -= delta;
            return leftTime <= 0;
        }
        public virtual void OnBegin()
        {
            leftTime = projectile.MoveTime;
        }
        public virtual bool OnUpdate()
        {
            return Forward();
        }
        public virtual void OnEnd()
        {
        }
        public virtual void OnOwnerDestroy()
        {
        }
    }
}
