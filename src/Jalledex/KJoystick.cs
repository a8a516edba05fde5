using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    /// <summary>
    /// The player's on-screen stick. Each frame while pressed its normalized position is the
    /// input: handed to the player control module's SetInput(control, x, y) when one is set, else
    /// straight to the player's KMoveBehavior.Move; on release the input is (0, 0) and the player
    /// stands. While pressed the background shows at pressAlpha; with FollowPressPosition the stick
    /// centres where the press began.
    /// </summary>
    public class KJoystick : NGUIJoystick
    {
        public KMoveBehavior playerMove;
        public LuaFunction playerControlSetInputFunc;
        public LuaTable playerControl;
        public UIRect bgObject;
        public float pressAlpha = 1f;
        public bool FollowPressPosition = false;

        private float mReleaseAlpha = 1f;

        public KJoystick()
        {
        }

        public void SetPlayer(GameObject playerObj)
        {
            playerMove = playerObj == null ? null : playerObj.GetComponent<KMoveBehavior>();
        }

        public void SetPlayerControl(LuaTable control)
        {
            if (playerControlSetInputFunc != null)
            {
                playerControlSetInputFunc.Dispose();
            }
            playerControl = control;
            playerControlSetInputFunc = control == null ? null : KLuaBehavior.GetFunction(control, "SetInput");
        }

        /// <summary>
        /// Puts the stick under owner, at its centre, for the player object.
        /// </summary>
        public void Attach(GameObject owner, GameObject playerObj)
        {
            transform.parent = owner.transform;
            transform.localPosition = Vector3.zero;
            SetPlayer(playerObj);
        }

        /// <summary>
        /// Editor gizmos only; nothing is drawn in the player.
        /// </summary>
        public void OnDrawGizmos()
        {
        }

        protected override void OnPress(bool pressed)
        {
            if (pressed && FollowPressPosition)
            {
                center = GetTouchPoint();
            }
            base.OnPress(pressed);
            if (bgObject != null)
            {
                if (pressed)
                {
                    mReleaseAlpha = bgObject.alpha;
                    bgObject.alpha = pressAlpha;
                    if (FollowPressPosition)
                    {
                        bgObject.transform.position = worldCenter;
                    }
                }
                else
                {
                    bgObject.alpha = mReleaseAlpha;
                }
            }
        }

        void Update()
        {
            if (activeFlag)
            {
                SetInput(normalizedPosition.x, normalizedPosition.y);
            }
            else if (lastPressed)
            {
                SetInput(0f, 0f);
                if (playerMove != null)
                {
                    playerMove.Stand();
                }
            }
            lastPressed = activeFlag;
        }

        private void SetInput(float x, float y)
        {
            if (playerControlSetInputFunc != null)
            {
                KLuaFunc.Call(playerControlSetInputFunc, playerControl, x, y);
            }
            else if (playerMove != null)
            {
                playerMove.Move(x, y);
            }
        }
    }
}
