/*
 * Tests attack boxes against body colliders and passes the Lua module tables of whatever was hit
 * to one shared Lua handler. It also offers raycast helpers that snap or clamp positions against
 * Map-layer colliders. Hit results gather in the shared CollidedTable with CollidedCount entries.
 * Prerare resets the count, TestHit walks the sender's transform tree and fills the table, and
 * CallLuaHitHandler passes table and count to the Lua function __HitCallback. NotifyHitCallback
 * skips the box test and reports a single known target.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    public static class KHitManager
    {
        public static string AttackNodeName = "attackcollider"; //默认攻击判定的结点名字，其它结点都不作攻击碰撞判断
        /// <summary>
        /// Entries are written from index 1 up to CollidedCount. Prerare only resets the count, so
        /// entries above it may remain from an earlier test and only the first CollidedCount are
        /// current.
        /// </summary>
        public static LuaTable CollidedTable;
        /// <summary>
        /// Looked up from the Lua manager on first use and cached for every later call.
        /// </summary>
        private static LuaFunction HandlerFunc;

        public static int CollidedCount { get; private set; }

        //从Root GameObject上获取被伤击处理函数
        internal static void NotifyHitCallback(KLuaReferenceBehavior sender, GameObject target, int intParam_, float floatParam_, string stringParam, int hitTimes_, float hitBackDistance_, int onHitAnimationIndex_)
        {
            Prerare();
            LuaTable module = sender.GetModuleTable();
            if (module == null)
            {
                return;
            }
            // The target's table comes from the nearest behavior found by walking up from the
            // target with the sender's HitCallbackModuleName; with none, nothing is reported.
            LuaTable hitTable = GetHitTable(target, sender.HitCallbackModuleName);
            if (hitTable == null)
            {
                return;
            }

            CollidedCount = 1;
            CollidedTable[CollidedCount] = hitTable;

            // The argument order differs from the parameters: intParam_ becomes the hit type,
            // floatParam_ the stay time and stringParam the effect path.
            CallLuaHitHandler(module, hitTimes_, intParam_, floatParam_, stringParam, hitBackDistance_, onHitAnimationIndex_);
        }


        public static LuaTable GetHitTable(GameObject target, string callbackModuleName)
        {
            // Returns the module table of the behavior found by the upward search, or null when no
            // behavior matches.
            KLuaReferenceBehavior behavior = KUtil.GetLuaReferenceRecursionUp(target, callbackModuleName);
            if (behavior != null)
                return behavior.GetModuleTable();
            return null;
        }

        private static bool _DoHitCallback(KLuaReferenceBehavior sender, Collider2D[] colliderTargets)
        {
            if (colliderTargets == null || colliderTargets.Length == 0)
                return false;
            // Colliders whose objects have no matching behavior are skipped, so the count can grow
            // by less than the array length. The return value only tells whether the array was
            // non-empty.
            for (int length = colliderTargets.Length, i = 0; i < length; i++)
            {
                Collider2D coll = colliderTargets[i];
                LuaTable hitTable = GetHitTable(coll.gameObject, sender.HitCallbackModuleName);
                if (hitTable != null)
                    CollidedTable[++CollidedCount] = hitTable;
            }
            return true;
        }

        private static bool _TestHit(KLuaReferenceBehavior sender, GameObject colliderGameObject)
        {
            //box collider
            BoxCollider2D attackBoxCollider = colliderGameObject.GetComponent<BoxCollider2D>();
            if (attackBoxCollider == null)
            {
                KDebugHelp.Error("no collider found");
                return false;
            }
            // As a trigger, the attack box detects overlaps without pushing bodies physically.
            attackBoxCollider.isTrigger = true;

            Vector2 scriptOffset = attackBoxCollider.center;
            Vector2 scriptSize = attackBoxCollider.size * 0.5f;
            Vector3 pos = attackBoxCollider.transform.position;

            int scale = KUtil.IsHorizontalFlip(attackBoxCollider.gameObject) ? -1 : 1;

            // topLeft and bottomRight are the min and max world corners, with the center mirrored
            // on x for a flipped object. With center (1,0), size (2,2), position (5,3) and a flip,
            // x runs from 3 to 5 and y from 2 to 4.
            Vector2 topLeft = new Vector2(scriptOffset.x * scale - scriptSize.x + pos.x, scriptOffset.y - scriptSize.y + pos.y);
            Vector2 bottomRight = new Vector2(scriptOffset.x * scale + scriptSize.x + pos.x, scriptOffset.y + scriptSize.y + pos.y);

            Collider2D[] colliderTargets = null;
            // With no layer list the box is tested against every layer. Otherwise each entry is
            // passed in turn as the layer mask, so a collider matching several entries is added
            // once per entry.
            if (sender.OppoBodyColliderLayers == null)
            {
                colliderTargets = Physics2D.OverlapAreaAll(topLeft, bottomRight);
                _DoHitCallback(sender, colliderTargets);
            }
            else
            {
                for (int i = sender.OppoBodyColliderLayers.Count, j = 0; j < i; j++)
                {
                    colliderTargets = Physics2D.OverlapAreaAll(topLeft, bottomRight, sender.OppoBodyColliderLayers[j]);
                    _DoHitCallback(sender, colliderTargets);
                }
            }

            // Reports whether anything has been collected since the last Prerare, not only by this
            // box.
            return CollidedCount > 0;
        }

        private static bool _TestHit(KLuaReferenceBehavior sender, Transform transform, string name)
        {
            if (transform == null)
                return false;

            bool ret = false;
            // A null name tests every node in the tree, and nodes without a box collider log an
            // error; otherwise only nodes with exactly that name are tested.
            if (name == null || transform.name.Equals(name))
                ret = _TestHit(sender, transform.gameObject);

            // The loop stops at the first child subtree that returns true, so later siblings are
            // not tested.
            for (int i = 0; i < transform.childCount; i++)
                if (_TestHit(sender, transform.GetChild(i), name))
                {
                    ret = true;
                    break;
                }
            return ret;
        }

        private static void Prerare()
        {
            CollidedCount = 0;
            // The table is created once through the Lua manager and reused by every later test.
            if (CollidedTable == null)
                CollidedTable = KSingleton<KLuaManager>.Instance.CreateTable();
        }


        /// <summary>
        /// Passing true for ignoreAttackNodeName tests every node under the sender instead of only
        /// attackcollider nodes.
        /// </summary>
        public static bool TestHit(KLuaReferenceBehavior sender, bool ignoreAttackNodeName)
        {
            Prerare();
            return _TestHit(sender, sender.transform, ignoreAttackNodeName ? null : AttackNodeName);
        }

        internal static void CallLuaHitHandler(LuaTable sender, int hitTimes, int hitType, float hitStayTime, string hitEffectPath, float hitBackDistance, int onHitAnimationIndex)
        {
            if(HandlerFunc == null) {
                HandlerFunc = KSingleton<KLuaManager>.Instance._GetFunction("__HitCallback");
            }
            KLuaFunc.Call(HandlerFunc, CollidedTable, CollidedCount, sender, hitTimes, hitType, hitStayTime, hitEffectPath, hitBackDistance, onHitAnimationIndex);
        }

        /// <summary>
        /// Uses the same box maths as _TestHit. When layers are given, the colliders of every layer
        /// are returned together. Returns null when there is no box collider.
        /// </summary>
        public static Collider2D[] CatchColliders(GameObject catchGameObj, List<int> OppoBodyColliderLayers)
        {
            BoxCollider2D attackBoxCollider = catchGameObj.GetComponent<BoxCollider2D>();
            if (attackBoxCollider == null)
                return null;

            Vector2 scriptOffset = attackBoxCollider.center;
            Vector2 scriptSize = attackBoxCollider.size * 0.5f;
            Vector3 pos = attackBoxCollider.transform.position;

            int scale = KUtil.IsHorizontalFlip(attackBoxCollider.gameObject) ? -1 : 1;

            Vector2 topLeft = new Vector2(scriptOffset.x * scale - scriptSize.x + pos.x, scriptOffset.y - scriptSize.y + pos.y);
            Vector2 bottomRight = new Vector2(scriptOffset.x * scale + scriptSize.x + pos.x, scriptOffset.y + scriptSize.y + pos.y);

            Collider2D[] colliderTargets = null;
            if (OppoBodyColliderLayers == null)
            {
                colliderTargets = Physics2D.OverlapAreaAll(topLeft, bottomRight);
            }
            else
            {
                // Hits from every layer entry go into one array, with a collider repeated for each
                // entry it matches.
                List<Collider2D> caught = new List<Collider2D>();
                for (int i = OppoBodyColliderLayers.Count, j = 0; j < i; j++)
                    caught.AddRange(Physics2D.OverlapAreaAll(topLeft, bottomRight, OppoBodyColliderLayers[j]));
                colliderTargets = caught.ToArray();
            }
            return colliderTargets;
        }

        public static float GetOffsetRayCastVerticalMap(float x, float y)
        {
            Vector2 v1 = new Vector2(x, y);
            int lMask = KUtil.GetLayerMask("Map");
            RaycastHit2D h1 = Physics2D.Raycast(v1, Vector2.up, 999999, lMask);
            RaycastHit2D h2 = Physics2D.Raycast(v1, -Vector2.up, 999999, lMask);
            // A distance of 0 is taken as no hit in that direction. An offset of y minus the hit's
            // y is returned only when exactly one direction hits: y 10 with only a downward hit at
            // 8 gives 2, and only an upward hit at 12 gives -2. Otherwise the result is 0.
            if (h1.distance == 0 && h2.distance == 0)
            {
                return 0;
            }
            else if (h1.distance == 0)
            {
                return y - h2.point.y;
            }
            else if (h2.distance == 0)
            {
                return y - h1.point.y;
            }
            return 0;
        }

        public static void RayCastVerticalInMap(GameObject gameObject)
        {
            int lMask = KUtil.GetLayerMask("Map");
            RaycastHit2D h1 = Physics2D.Raycast((Vector2)gameObject.transform.position, Vector2.up, 999999, lMask);
            RaycastHit2D h2 = Physics2D.Raycast((Vector2)gameObject.transform.position, -Vector2.up, 999999, lMask);
            // The object moves 0.1 beyond the single edge that was hit: from y 10, only a downward
            // hit at 8 moves it to 7.9, and only an upward hit at 12 moves it to 12.1. When both
            // directions hit it stays put.
            if (h1.distance == 0 && h2.distance == 0)
            {
                KDebugHelp.Warning("out of map left right");
            }
            else if (h1.distance == 0)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, h2.point.y - 0.1f, gameObject.transform.position.z);
            }
            else if (h2.distance == 0)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, h1.point.y + 0.1f, gameObject.transform.position.z);
            }
        }

        public static void RayCastHorizontalInMap(GameObject gameObject)
        {
            int lMask = KUtil.GetLayerMask("Map");
            RaycastHit2D h1 = Physics2D.Raycast((Vector2)gameObject.transform.position, Vector2.right, 999999, lMask);
            RaycastHit2D h2 = Physics2D.Raycast((Vector2)gameObject.transform.position, -Vector2.right, 999999, lMask);
            // Horizontal counterpart: from x 5, only a leftward hit at 2 moves the object to 1.9,
            // and only a rightward hit at 8 moves it to 8.1.
            if (h1.distance == 0 && h2.distance == 0)
            {
                KDebugHelp.Warning("out of map up down");
            }
            else if (h1.distance == 0)
            {
                gameObject.transform.position = new Vector3(h2.point.x - 0.1f, gameObject.transform.position.y, gameObject.transform.position.z);
            }
            else if (h2.distance == 0)
            {
                gameObject.transform.position = new Vector3(h1.point.x + 0.1f, gameObject.transform.position.y, gameObject.transform.position.z);
            }
        }

        public static Vector2 LineCastMapPoint(GameObject gameObject, float x, float y)
        {
            Vector2 tpos = new Vector2(x, y);
            return LineCastMapPoint(gameObject, tpos);
        }

        public static Vector2 LineCastMapPoint(GameObject gameObject, Vector2 targetPos)
        {
            int lMask = KUtil.GetLayerMask("Map");
            // Returns the first Map collider point on the straight line from the object to the
            // target, or the target itself when the line hits nothing.
            RaycastHit2D r = Physics2D.Linecast(gameObject.transform.position, targetPos, lMask);
            if (r.distance == 0)
            {
                return targetPos;
            }
            return r.point;
        }

        public static float LineCastMapVerticalCenterY(float x)
        {
            int lMask = KUtil.GetLayerMask("Map");
            RaycastHit2D r1 = Physics2D.Linecast(new Vector2(x, 9999f), new Vector2(x, -9999f), lMask);
            RaycastHit2D r2 = Physics2D.Linecast(new Vector2(x, -9999f), new Vector2(x, 9999f), lMask);
            // r1 runs top-down and finds the upper Map surface at x, r2 runs bottom-up and finds
            // the lower one, and the result is their midpoint, e.g. 5 and -3 give 1. A cast that
            // hits nothing contributes a point of zero.
            float midy = ((r1.point.y - r2.point.y) / 2) + r2.point.y;
            return midy;
        }
    }
}
