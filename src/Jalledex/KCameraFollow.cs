using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Lives on the map and moves the main camera after mTarget: the camera follows once the
    /// target is more than a margin away, closing in by smooth × time each step, and its centre
    /// stays inside mCameraRangeX/Y. The map range comes from the map's box collider at Start;
    /// the camera range defaults to the map range less half the view.
    /// </summary>
    public class KCameraFollow : MonoBehaviour
    {
        public float xMargin = 1f;
        public float yMargin = 1f;
        public float xSmooth = 8f;
        public float ySmooth = 8f;
        public bool IsFixedUpdate = false;
        /// <summary>
        /// When the map is lower than the view, show its top rather than its bottom.
        /// </summary>
        public bool IsHighPartPriority = false;
        public Transform mTarget;
        /// <summary>
        /// (min, max) of the camera centre.
        /// </summary>
        public Vector2 mCameraRangeX;
        public Vector2 mCameraRangeY;
        /// <summary>
        /// (min, max) of the map in world units.
        /// </summary>
        public Vector2 mMapRangeX;
        public Vector2 mMapRangeY;

        private float mHalfCamWidth;
        private float mHalfCamHeight;

        void Start()
        {
            CalcHalfCamWidth();
            CalcHalfCamHeight();

            BoxCollider2D box = GetComponent<BoxCollider2D>();
            if (box != null && mMapRangeX == Vector2.zero && mMapRangeY == Vector2.zero)
            {
                Vector3 min = transform.TransformPoint(box.center - box.size * 0.5f);
                Vector3 max = transform.TransformPoint(box.center + box.size * 0.5f);
                mMapRangeX = new Vector2(min.x, max.x);
                mMapRangeY = new Vector2(min.y, max.y);
            }
            if (mCameraRangeX == Vector2.zero)
            {
                SetCameraHorizontalRange(GetCameraHorizontalBorderMin(), GetCameraHorizontalBorderMax());
            }
            if (mCameraRangeY == Vector2.zero)
            {
                float minY = mMapRangeY.x + mHalfCamHeight;
                float maxY = mMapRangeY.y - mHalfCamHeight;
                if (minY > maxY)
                {
                    minY = maxY = IsHighPartPriority ? maxY : minY;
                }
                mCameraRangeY = new Vector2(minY, maxY);
            }
        }

        void Update()
        {
            if (!IsFixedUpdate)
                TrackTarget();
        }

        void FixedUpdate()
        {
            if (IsFixedUpdate)
                TrackTarget();
        }

        private void TrackTarget()
        {
            Camera cam = Camera.main;
            if (mTarget == null || cam == null)
                return;

            Vector3 camPos = cam.transform.position;
            Vector3 targetPos = mTarget.position;
            float x = camPos.x;
            float y = camPos.y;
            if (Mathf.Abs(x - targetPos.x) > xMargin)
                x = Mathf.Lerp(x, targetPos.x, xSmooth * Time.deltaTime);
            if (Mathf.Abs(y - targetPos.y) > yMargin)
                y = Mathf.Lerp(y, targetPos.y, ySmooth * Time.deltaTime);

            Vector2 pos = ClampPosition(x, y);
            cam.transform.position = new Vector3(pos.x, pos.y, camPos.z);
        }

        public float GetHalfCamWidth()
        {
            return mHalfCamWidth;
        }

        public float GetHalfCamHeight()
        {
            return mHalfCamHeight;
        }

        public float CalcHalfCamWidth()
        {
            Camera cam = Camera.main;
            if (cam != null)
                mHalfCamWidth = cam.orthographicSize * cam.aspect;
            return mHalfCamWidth;
        }

        public float CalcHalfCamHeight()
        {
            Camera cam = Camera.main;
            if (cam != null)
                mHalfCamHeight = cam.orthographicSize;
            return mHalfCamHeight;
        }

        public Vector2 ClampPosition(float x, float y)
        {
            return new Vector2(Mathf.Clamp(x, mCameraRangeX.x, mCameraRangeX.y), Mathf.Clamp(y, mCameraRangeY.x, mCameraRangeY.y));
        }

        public void Retarget(GameObject target)
        {
            mTarget = target == null ? null : target.transform;
        }

        public float GetCurCameraHorizontal()
        {
            Camera cam = Camera.main;
            return cam == null ? 0 : cam.transform.position.x;
        }

        public void SetCameraHorizontalMin(float min)
        {
            mCameraRangeX.x = min;
        }

        public void SetCameraHorizontalMax(float max)
        {
            mCameraRangeX.y = max;
        }

        /// <summary>
        /// The widest camera range the map allows: its left and right less half the view.
        /// </summary>
        public float GetCameraHorizontalBorderMin()
        {
            return mMapRangeX.x + mHalfCamWidth;
        }

        public float GetCameraHorizontalBorderMax()
        {
            return mMapRangeX.y - mHalfCamWidth;
        }

        public void SetCameraHorizontalRange(float min, float max)
        {
            mCameraRangeX = new Vector2(min, max);
        }

        /// <summary>
        /// Puts the camera at once at (x, y), kept inside the camera range.
        /// </summary>
        public void ResetPosition(float x, float y)
        {
            Camera cam = Camera.main;
            if (cam == null)
                return;
            Vector2 pos = ClampPosition(x, y);
            cam.transform.position = new Vector3(pos.x, pos.y, cam.transform.position.z);
        }

        public void SetMargin(float xmargin, float ymargin)
        {
            xMargin = xmargin;
            yMargin = ymargin;
        }

        public void SetSmooth(float xsmooth, float ysmooth)
        {
            xSmooth = xsmooth;
            ySmooth = ysmooth;
        }
    }
}
