/*
 * Moves a character on a flat 2D ground plane through its Rigidbody2D, driven by a stick axis or
 * an automatic move to a target point. Jumps are faked by turning gravity on until the body falls
 * back to the height it left from. Each physics step, FixedUpdate only checks for landing while
 * airborne. On the ground, the manual axis beats auto-move, the sprite flips to the move
 * direction, and velocity applies only in a run state. State is mirrored into the Lua module given
 * to SetModule.
 */
using UnityEngine;
using LuaInterface;
using System;

namespace Jalledex
{
    //case:player, monster, others can change position
    public class KMoveBehavior : KBehaviour
    {
        /// <summary>
        /// Flip toggles this; SyncDirectionWithObject derives it from the Y rotation.
        /// </summary>
        public bool facingRight;

        private Animator animator;
        public bool enableMove = true;

        private LuaFunction moveCallback;
        public LuaTable module;
        private LuaTable moveSpeed;
        private LuaTable position;

        private KSortingLayerBehavior sortComp;
        /// <summary>
        /// The layer restored on landing; SetGrounded moves the object to the Fly layer while
        /// airborne.
        /// </summary>
        private int originLayer;
        private int runNameHash;
        private int exrunNameHash;

        public Vector2 maxSpeed = Vector2.zero;
        public Vector2 axis = Vector2.zero;
        public float zOffset = 0;
        public bool grounded = true;
        public Vector3 jumpBeginPos = Vector3.zero;
        public float jumpGravityScale = 1;

        public bool enableFlip = true;

        private Vector3 autoMoveLastPos = Vector3.zero;
        /// <summary>
        /// Per-axis distance within which an auto-move counts as arrived, set by SetMoveSpeed.
        /// </summary>
        private Vector2 autoMoveDiff = Vector2.zero;
        private Vector2 targetPos = Vector2.zero;
        public const float AxisMinThreadHold = 0.1f;
        public bool isAutoMoving = false;
        /// <summary>
        /// Consecutive physics steps in which an auto-move barely moved; ten in a row end it.
        /// </summary>
        private int autoLastFrameCnt = 0;

        /// <summary>
        /// When true, FixedUpdate applies velocity only while the animator's current state on layer
        /// 0 is run or exrun.
        /// </summary>
        public bool checkRunAnimator = true;

        /// <summary>
        /// These are the sines of 30 and 60 degrees, 0.5 and about 0.866. They bound the stick
        /// angle at which AxisToSpeed adds the minor axis.
        /// </summary>
        static float min_sin_range = Mathf.Sin(Mathf.PI / 6f);
        static float max_sin_range = Mathf.Sin(Mathf.PI / 3f);

        protected void Start()
        {
            sortComp = GetComponent<KSortingLayerBehavior>();

            animator = GetComponent<Animator>();
            runNameHash = Animator.StringToHash("Base Layer.run");
            exrunNameHash = Animator.StringToHash("exmode.exrun");

            if (animator == null || rigidbody2D == null)
            {
                KDebugHelp.Error("gameobje init KMoveBehavior has not animator or rigidbody2D...." + gameObject.name);
            }

            // Captured as the layer to return to on landing; the object's own layer at start is
            // not kept.
            originLayer = LayerMask.NameToLayer("Player Walker");
            UpdateZOffset();
        }

        /// <summary>
        /// Releases the Lua references held here, including the module handed to SetModule, so that
        /// table belongs to this component once set.
        /// </summary>
        void OnDestroy()
        {
            if (moveCallback != null)
            {
                moveCallback.Dispose();
            }
            if (module != null)
            {
                module.Dispose();
            }
            if (moveSpeed != null)
            {
                moveSpeed.Dispose();
            }
            if (position != null)
            {
                position.Dispose();
            }
        }

        public void SyncDirection(KMoveBehavior behavior)
        {
            facingRight = behavior.facingRight;
            KUtil.CopyFlip(behavior.gameObject, gameObject);
        }

        private bool IsHorizontalFlip()
        {
            // A rotation within 5 degrees of 180 on Y counts as flipped.
            float angleY = Mathf.Abs(transform.rotation.eulerAngles.y);
            return 175f < angleY && angleY < 185f;
        }

        public void SyncDirectionWithObject()
        {
            // A flipped object counts as facing right.
            facingRight = IsHorizontalFlip();
            if (module != null)
            {
                module["facing_right"] = facingRight;
            }
        }

        protected void UpdateZOffset()
        {
            // Lua and the sorting component are written only when y has changed since the last
            // call.
            if (zOffset == transform.position.y)
            {
                return;
            }

            zOffset = transform.position.y;

            if (position != null)
            {
                position["z_offset"] = zOffset;
            }
            if (sortComp != null)
            {
                sortComp.ZOffset = zOffset;
            }
        }

        public void SetGrounded(bool g)
        {
            if (grounded == g)
            {
                return;
            }

            grounded = g;

            // The Shadow child sprite is shown only while grounded; without it, only the layer and
            // Lua flag change.
            GameObject shadowGameObject = KUtil.FindChildWithPath(gameObject, "Shadow");
            SpriteRenderer sr = null;
            if (shadowGameObject != null && shadowGameObject.renderer != null)
            {
                sr = shadowGameObject.renderer as SpriteRenderer;
            }

            if (grounded)
            {
                gameObject.layer = originLayer;
                if (sr != null)
                {
                    sr.enabled = true;
                }
            }
            else
            {
                gameObject.layer = LayerMask.NameToLayer("Fly");
                if (sr != null)
                {
                    sr.enabled = false;
                }
            }

            if (position != null)
            {
                position["grounded"] = grounded;
            }
        }

        /// <summary>
        /// The table must hold move_speed and position subtables. position.grounded is seeded at
        /// once, but z_offset is written only if y differs from the cached zOffset.
        /// </summary>
        public void SetModule(LuaTable module)
        {
            this.module = module;

            moveSpeed = (LuaTable)module["move_speed"];
            position = (LuaTable)module["position"];

            position["grounded"] = grounded;

            UpdateZOffset();
        }

        public void EnableFlip(bool enable)
        {
            enableFlip = enable;
        }

        public void Flip()
        {
            // While flipping is disabled, facingRight also stays unchanged.
            if (enableFlip == false)
            {
                return;
            }

            HorizontalFlip();
            facingRight = !facingRight;

            if (module != null)
            {
                module["facing_right"] = facingRight;
            }
        }

        public void SameFacingTo(GameObject obj)
        {
            // The character ends facing right exactly when obj is further right on x.
            bool faceTo = obj.transform.position.x > transform.position.x;
            if (faceTo != facingRight)
            {
                Flip();
            }
        }

        public void OppoFacingTo(GameObject obj)
        {
            // The character ends facing away from obj.
            bool faceTo = obj.transform.position.x > transform.position.x;
            if (faceTo == facingRight)
            {
                Flip();
            }
        }

        public void SetMoveSpeed(float x, float y)
        {
            maxSpeed.x = x;
            maxSpeed.y = y;

            // The arrival band is one physics step of travel plus 0.01, at least 0.21. With a
            // fixed step of 0.02, a speed of 5 gives 0.11, so 0.21; a speed of 20 gives 0.41.
            float tmpX = Mathf.Abs(maxSpeed.x * Time.fixedDeltaTime + 0.01f);
            float tmpY = Mathf.Abs(maxSpeed.y * Time.fixedDeltaTime + 0.01f);
            autoMoveDiff.x = Mathf.Max(0.21f, tmpX);
            autoMoveDiff.y = Mathf.Max(0.21f, tmpY);

            if (moveSpeed != null)
            {
                moveSpeed["x"] = x;
                moveSpeed["y"] = y;
            }
        }

        public void SetEnableMove(bool isAble)
        {
            if (enableMove == isAble)
            {
                return;
            }

            enableMove = isAble;

            // Disabling stops the character through Stand; re-enabling does not resume any earlier
            // movement by itself.
            if (enableMove == false)
            {
                Stand();
            }
        }

        public bool IsEnableMove()
        {
            return enableMove;
        }

        public void AddForce(float x, float y)
        {
            Vector2 force = new Vector2(x, y);
            AddForce(force);
        }

        internal void AddForce(Vector2 force)
        {
            if (rigidbody2D == null)
            {
                return;
            }
            rigidbody2D.AddForce(force);
        }

        public void SetVelocity(float x, float y)
        {
            Vector2 speed = new Vector2(x, y);
            SetVelocity(speed);
        }

        internal void SetVelocity(Vector2 speed)
        {
            if (rigidbody2D == null)
            {
                return;
            }
            rigidbody2D.velocity = speed;
        }

        public void SetVelocityX(float x)
        {
            Vector2 speed = new Vector2(x, rigidbody2D.velocity.y);
            SetVelocity(speed);
        }

        public void SetVelocityY(float y)
        {
            Vector2 speed = new Vector2(rigidbody2D.velocity.x, y);
            SetVelocity(speed);
        }

        public void Move(float axisX, float axisY)
        {
            if (enableMove == false) { return; }
            // Inputs within 0.1 of zero are dropped per axis, e.g. (0.05, -0.5) becomes (0, -0.5).
            if (axisX < AxisMinThreadHold && axisX > -AxisMinThreadHold) { axisX = 0; }
            if (axisY < AxisMinThreadHold && axisY > -AxisMinThreadHold) { axisY = 0; }
            axis = new Vector2(axisX, axisY);
        }

        public bool HasManualMove()
        {
            return axis != Vector2.zero;
        }

        public void MoveToPos(float x, float y)
        {
            MoveTo(x, y, null);
        }

        public void MoveToEx(float x, float y, bool fixTarget, LuaFunction callback)
        {
            // While movement is disabled the call is ignored, leaving any earlier move and
            // callback untouched.
            if (enableMove == false) { return; }

            targetPos = new Vector2(x, y);
            // With fixTarget, the target is pulled in to the first Map collider on the line from
            // the current position.
            if (fixTarget)
            {
                targetPos = KHitManager.LineCastMapPoint(gameObject, targetPos);
            }

            // Only a fresh start resets the last position, to a value no real position is near, so
            // the first step never counts as stuck. A retarget during a move keeps the stuck
            // counter running.
            if (isAutoMoving == false)
            {
                autoMoveLastPos = new Vector3(float.MinValue, float.MinValue, 0);
                autoLastFrameCnt = 0;
            }

            // A callback from an earlier unfinished move is released without being called.
            if (moveCallback != null)
            {
                moveCallback.Dispose();
            }
            moveCallback = callback;

            isAutoMoving = true;
        }

        public void MoveTo(float x, float y, LuaFunction callback)
        {
            MoveToEx(x, y, true, callback);
        }

        public void Stand()
        {
            // Returns without change when there is no animator, while airborne, or when the Lua
            // move_speed is zero on both axes. In those cases axis, velocity and isAutoMoving are
            // left as they were.
            if (animator == null || grounded == false ||
                (moveSpeed != null && (KUtil.Obj2Float(moveSpeed["x"]) == 0 && KUtil.Obj2Float(moveSpeed["y"]) == 0)))
            {
                return;
            }

            axis = Vector2.zero;
            SetVelocity(Vector2.zero);
            animator.SetFloat("speed", 0f);

            isAutoMoving = false;
        }

        public bool IsMoving()
        {
            if (gameObject.rigidbody2D != null)
            {
                // Any nonzero rigidbody velocity counts, including velocity from forces or jumps.
                return gameObject.rigidbody2D.velocity != Vector2.zero;
            }
            else
            {
                return false;
            }
        }

        public void StopAutoMoving()
        {
            if (isAutoMoving)
            {
                targetPos = Vector2.zero;
                // Stand may return early (in the air), so the move ends here.
                isAutoMoving = false;

                if (moveCallback != null)
                {
                    moveCallback.Dispose();
                    moveCallback = null;
                }

                Stand();
            }
        }

        Vector2 AutoMove()
        {
            Vector3 position = transform.position;

            Vector2 tmpVec = new Vector2(targetPos.x - position.x, targetPos.y - position.y);
            // Each axis arrives once inside its autoMoveDiff band, and both must arrive.
            bool reachX = Mathf.Abs(tmpVec.x) <= autoMoveDiff.x;
            bool reachY = Mathf.Abs(tmpVec.y) <= autoMoveDiff.y;

            // Velocity follows the normalized direction scaled per axis by maxSpeed: a target 3
            // right and 4 up with maxSpeed (5,2) gives (3, 1.6).
            tmpVec.Normalize();

            Vector2 vel;
            vel.x = tmpVec.x * maxSpeed.x;
            vel.y = tmpVec.y * maxSpeed.y;

            float lastdis_x = Mathf.Abs(autoMoveLastPos.x - position.x);
            float lastdis_y = Mathf.Abs(autoMoveLastPos.y - position.y);
            // Stuck means less than 0.001 moved on both axes since the previous step; the counter
            // resets as soon as the body moves.
            bool unreach = lastdis_x < 0.001f && lastdis_y < 0.001f;
            autoMoveLastPos = position;

            if (unreach)
            {
                autoLastFrameCnt++;
            }
            else
            {
                autoLastFrameCnt = 0;
            }

            // Ends on arrival or after ten stuck steps in a row, reporting zero velocity for this
            // step.
            if ((reachX && reachY) || (unreach && autoLastFrameCnt >= 10))
            {
                // Taken before StopAutoMoving, which would dispose it without calling it, and
                // called after it, so a move that the callback starts is not stopped.
                LuaFunction callback = moveCallback;
                moveCallback = null;
                StopAutoMoving();
                vel = Vector2.zero;
                if (callback != null)
                {
                    callback.Call(gameObject);
                    callback.Dispose();
                }
            }

            return vel;
        }

        public void Jump(float x, float y, float gScale)
        {
            if (gameObject.rigidbody2D == null)
            {
                return;
            }

            // position.jump is true only during this call and is cleared before it returns.
            if (position != null)
            {
                position["jump"] = true;
            }

            // Unit mass and gravity are switched on only for the jump; landing in FixedUpdate
            // zeroes them again.
            jumpGravityScale = gScale;
            gameObject.rigidbody2D.mass = 1f;
            gameObject.rigidbody2D.gravityScale = jumpGravityScale;

            // Vertical velocity is cleared first, so the force is not added to an existing rise or
            // fall.
            SetVelocityY(0);
            AddForce(new Vector2(x, y));

            // Only a jump from the ground records the landing height, so a jump made in the air
            // still lands at the original height.
            if (grounded)
            {
                SetGrounded(false);
                jumpBeginPos = transform.position;
                UpdateZOffset();
            }

            if (position != null)
            {
                position["jump"] = false;
            }
        }

        Vector2 AxisToSpeed(Vector2 axis, Vector2 speed)
        {
            if (axis == Vector2.zero)
            {
                return Vector2.zero;
            }

            Vector2 vel = new Vector2();

            float n = Mathf.Abs(Mathf.Sqrt(axis.x * axis.x + axis.y * axis.y));

            // The dominant axis always moves at full speed. The minor axis is added at full speed
            // only when its share of the stick length lies between sin 30 and sin 60. For (1, 0.7)
            // the share is about 0.57, so both axes move; for (1, 0.3) it is about 0.29, so only x
            // moves.
            if (Mathf.Abs(axis.x) > Mathf.Abs(axis.y))
            {
                vel.x = axis.x > 0 ? speed.x : -speed.x;

                //计算axis.y in rad
                var rad_y = Mathf.Abs(axis.y) / n;
                //只有在30度与60度之间才进行
                if (rad_y >= min_sin_range && rad_y <= max_sin_range)
                {
                    vel.y = axis.y > 0 ? speed.y : -speed.y;
                }
            }
            else
            {
                vel.y = axis.y > 0 ? speed.y : -speed.y;

                //计算axis.x in deg
                var rad_x = Mathf.Abs(axis.x) / n;
                //只有在30度与60度之间才进行
                if (rad_x >= min_sin_range && rad_x <= max_sin_range)
                {
                    vel.x = axis.x > 0 ? speed.x : -speed.x;
                }
            }

            return vel;
        }

        protected virtual void FixedUpdate()
        {
            if (rigidbody2D == null || animator == null)
            {
                return;
            }

            if (grounded == false)
            {
                if (rigidbody2D.velocity.y < 0)
                {
                    // Inside FixedUpdate, Time.deltaTime is the fixed step, so this predicts
                    // whether the next step reaches the jump start height. If it does, the body
                    // snaps to that height, mass and gravity are zeroed and it is grounded.
                    if (gameObject.transform.position.y + (rigidbody2D.velocity.y * Time.deltaTime) <= jumpBeginPos.y)
                    {
                        Vector3 tPos = transform.position;
                        transform.position = new Vector3(tPos.x, jumpBeginPos.y, tPos.z);
                        rigidbody2D.mass = 0f;
                        rigidbody2D.gravityScale = 0f;
                        SetVelocityY(0f);
                        SetGrounded(true);
                    }
                }
                // Nothing else runs while airborne: no steering, flipping or animator speed.
                return;
            }

            // Nothing moves until SetMoveSpeed gives a nonzero speed.
            if (enableMove == false || maxSpeed == Vector2.zero)
            {
                return;
            }

            Vector2 vel = Vector2.zero;
            if (axis != Vector2.zero)
            {
                // Manual input cancels an auto-move at once. Its callback is kept without being
                // called until a later MoveToEx or OnDestroy releases it.
                isAutoMoving = false;
                vel = AxisToSpeed(axis, maxSpeed);
            }
            else if (isAutoMoving)
            {
                vel = AutoMove();
            }

            if (vel.x > 0)
            {
                if (facingRight == false)
                {
                    Flip();
                }
            }
            else if (vel.x < 0)
            {
                if (facingRight)
                {
                    Flip();
                }
            }

            UpdateZOffset();

            bool isMoving = vel != Vector2.zero;
            animator.SetFloat("speed", isMoving ? 1f : 0f);

            // The speed parameter is set first so the animator can enter run. Until the current
            // state is run or exrun, velocity stays at zero, so movement starts once the run state
            // plays.
            var nhash = animator.GetCurrentAnimatorStateInfo(0).nameHash;
            //only run animation can move
            if (checkRunAnimator == true && nhash != runNameHash && nhash != exrunNameHash)
            {
                SetVelocity(Vector2.zero);
                return;
            }
            SetVelocity(vel);
        }

        /// <summary>
        /// Pins the body by zeroing velocity, mass and gravity. UnFixed restores mass and gravity
        /// only while airborne, since ground movement runs without gravity.
        /// </summary>
        public void Fixed()
        {
            if (rigidbody2D == null)
            {
                return;
            }

            SetVelocity(Vector2.zero);
            rigidbody2D.mass = 0f;
            rigidbody2D.gravityScale = 0f;
        }

        public void UnFixed(float gravityScale)
        {
            if (rigidbody2D == null)
            {
                return;
            }
            if (grounded == false)
            {
                rigidbody2D.mass = 1f;
                rigidbody2D.gravityScale = gravityScale;
            }
        }
    }
}
