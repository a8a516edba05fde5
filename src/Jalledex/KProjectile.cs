using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Flies a fired object along the path of its pathType. A body it touches on the way is hit
    /// (KHitManager.NotifyHitCallback) or, on a catch path, caught; when the path ends the object
    /// goes back to the pool, so the next fetch of it flies again with its new settings.
    /// </summary>
    public class KProjectile : KBehaviour
    {
        public enum PathType
        {
            FlatLinear,
            FlatShuriken,
            FlatCatch,
        }

        public PathType pathType;
        public float MoveTime;
        public float SpeedX;
        public float SpeedY;
        public float BackSpeedX;
        public float BackSpeedY;
        public int attackHitType;
        public float hitStateTime;
        public string hitEffectPath;
        public float hitBackDistance;
        public int onHitAnimationIndex;
        public float hitDuration;
        public KLuaReferenceBehavior hitCallbackModule;
        public GameObject sender;
        public KLuaReferenceBehavior senderBehavior;
        public Vector3 fireOffset;

        private KProjectilePath mPath;

        public KProjectile()
        {
        }

        /// <summary>
        /// The flight begins on the first frame after the settings are written, or at the first
        /// body touched before that frame's Update (one touched at launch is hit as well).
        /// </summary>
        KProjectilePath BeginPath()
        {
            if (mPath == null)
            {
                KFlatLinearPath path = pathType == PathType.FlatCatch ? new KFlatCatchPath() : pathType == PathType.FlatShuriken ? new KFlatShurikenPath() : new KFlatLinearPath();
                path.projectile = this;
                mPath = path;
                mPath.OnBegin();
            }
            return mPath;
        }

        void Update()
        {
            if (BeginPath().OnUpdate())
            {
                mPath.OnEnd();
                mPath = null;
                KResourcePool.ReturnGameObject(gameObject);
            }
        }

        /// <summary>
        /// Only bodies on the sender's opponent layers (any layer when it has none set) count, and
        /// never the sender's own.
        /// </summary>
        void OnTriggerEnter2D(Collider2D coll)
        {
            if (senderBehavior == null || sender == null || coll.transform.IsChildOf(sender.transform))
            {
                return;
            }
            if (senderBehavior.OppoBodyColliderLayers != null && !senderBehavior.OppoBodyColliderLayers.Exists(mask => (mask & (1 << coll.gameObject.layer)) != 0))
            {
                return;
            }
            KFlatCatchPath catchPath = BeginPath() as KFlatCatchPath;
            if (catchPath == null)
            {
                KHitManager.NotifyHitCallback(senderBehavior, coll.gameObject, attackHitType, hitStateTime, hitEffectPath, 1, hitBackDistance, onHitAnimationIndex);
            }
            else if (KUtil.GetLuaReferenceRecursionUp(coll.gameObject, KLuaReferenceBehavior.DefaultHitCallbackModuleName) != null)
            {
                catchPath.OnCollider(gameObject, senderBehavior.GetModuleTable(), coll);
            }
        }

        /// <summary>
        /// Put back in the pool in flight: the old flight is dropped.
        /// </summary>
        void OnDisable()
        {
            mPath = null;
        }

        void OnDestroy()
        {
            if (mPath != null)
            {
                mPath.OnOwnerDestroy();
                mPath = null;
            }
        }
    }
}
