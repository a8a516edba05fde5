/*
 * Resizes this object's UIWidget to the target widget's size plus fixed borders, only when the
 * target's size changes. Example: a 200 by 40 target with the default borders gives 280 by 50.
 * oldWidth and oldHeight start at -3, so the first check made with a target present differs from
 * any nonnegative size.
 */
using UnityEngine;

namespace Jalledex
{
    public class KUIStretchSize : MonoBehaviour
    {
        private UIWidget self;
        public UIWidget target;

        public int BorderWidth = 80;
        public int BorderHeight = 10;
        public int oldWidth = -3;
        public int oldHeight = -3;

        public void SetTarget(GameObject target)
        {
            // If the object has no UIWidget, target becomes null and Update does nothing.
            this.target = target.GetComponent<UIWidget>();
        }

        // Use this for initialization
        void Start()
        {
            self = gameObject.GetComponent<UIWidget>();
        }

        // Update is called once per frame
        void Update()
        {
            if ((null == self) || (null == target))
            {
                return;
            }
            int currentWidth = target.width;
            int currentHeight = target.height;
            if (oldWidth != currentWidth || oldHeight != currentHeight)
            {
                self.width = currentWidth + BorderWidth;
                self.height = currentHeight + BorderHeight;
                oldWidth = currentWidth;
                oldHeight = currentHeight;
            }
        }
    }
}
