/*
 * Keeps a UI object over a world object. Each LateUpdate it projects the target's position plus
 * Offset to the screen through the main camera, then back into the UI camera's space. Start caches
 * both cameras, and the x offset is mirrored when the target is flipped horizontally.
 */
using UnityEngine;

namespace Jalledex
{
    public class KUIFollowTarget : KBehaviour
    {
        public GameObject Target = null;
        public Vector3 Offset = new Vector3();
        Camera worldcamera = null;
        Camera guiCamera = null;

        public void SetOffset(float x, float y)
        {
            Offset = new Vector3(x, y, 0);
        }

        void Start()
        {
            worldcamera = Camera.main;
            guiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        }

        void LateUpdate()
        {
            if (Target == null)
                return;
            Vector3 offset = Offset;
            if (Offset.x != 0)
            {
                if (KUtil.IsHorizontalFlip(Target.transform))
                    offset.x = -offset.x;
            }

            Vector3 pos = worldcamera.WorldToScreenPoint(Target.transform.position + offset);
            pos = guiCamera.ScreenToWorldPoint(pos);
            pos.z = 0f;
            transform.position = pos;
        }
    }
}
