using System.Collections;
using UnityEngine;

namespace Jalledex
{
    /// <summary>
    /// Shakes its object once it starts: after Delay seconds it swings Times times, Strength either
    /// side of where it stood (sideways, or up and down when IsVertical), over Duration seconds,
    /// then stands where it was.
    /// </summary>
    public class ShakeObject : MonoBehaviour
    {
        public float Duration = 0.3f;
        public int Times = 3;
        public float Strength = 0.1f;
        public float Delay;
        public bool IsVertical;

        IEnumerator Start()
        {
            if (Delay > 0f)
            {
                yield return new WaitForSeconds(Delay);
            }
            Vector3 origin = transform.localPosition;
            Vector3 axis = IsVertical ? Vector3.up : Vector3.right;
            float half = Times > 0 ? Duration / Times / 2f : 0f;
            for (int i = 0; i < Times; ++i)
            {
                transform.localPosition = origin + axis * Strength;
                yield return new WaitForSeconds(half);
                transform.localPosition = origin - axis * Strength;
                yield return new WaitForSeconds(half);
            }
            transform.localPosition = origin;
        }
    }
}
