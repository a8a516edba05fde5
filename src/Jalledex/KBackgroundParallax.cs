using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Moves each background layer along with the main camera's horizontal movement times its
    /// scale: 0 keeps the layer in place with the map, 1 carries it with the camera (far away).
    /// </summary>
    public class KBackgroundParallax : MonoBehaviour
    {
        public Transform[] layers;
        public float[] parallaxScales;

        private Transform mCamera;
        private float mPreviousCameraX;

        void LateUpdate()
        {
            Camera cam = Camera.main;
            if (cam == null)
                return;
            if (mCamera != cam.transform)
            {
                mCamera = cam.transform;
                mPreviousCameraX = mCamera.position.x;
                return;
            }

            float deltaX = mCamera.position.x - mPreviousCameraX;
            mPreviousCameraX = mCamera.position.x;
            if (deltaX == 0 || layers == null)
                return;

            for (int i = 0; i < layers.Length; ++i)
            {
                // A layer whose object was not found stays null.
                if (layers[i] == null)
                    continue;
                Vector3 pos = layers[i].position;
                pos.x += deltaX * parallaxScales[i];
                layers[i].position = pos;
            }
        }
    }
}
