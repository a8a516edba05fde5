/*
 * A Lua-driven fighter component that, each frame, first runs Lua handlers for the animator's
 * current layer-0 state and then the base update. AnimateState entries are kept by name hash.
 * Module references are kept either as tables or as module names, which are looked up in the
 * hierarchy; SyncModuleReference writes both kinds into the Lua module, and so does every
 * SetScriptPath. The animator and move behavior are looked up lazily and cached, and nearly every
 * call does nothing without them. Break, shake and catch coroutines each carry an id, so a newer
 * call ends or overrides an older one. OnDestroy disposes the state handlers and the referenced
 * tables.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    /// <summary>
    /// A Lua-scripted fighter. Animator states get Lua handlers (onEnter, onUpdate, onExit, each
    /// called as f(module, stateTable)); animator parameters, attack and body colliders and their
    /// layers, movement through the object's KMoveBehavior, shaking, being caught and references
    /// to other modules are reached from Lua.
    /// </summary>
    public class KLuaReferenceBehavior : KLuaBehavior
    {
        /// <summary>
        /// Passed to Lua as its int value: SUCK is 0 and BIND is 1.
        /// </summary>
        public enum CatchType
        {
            SUCK,
            BIND,
        }

        public const string DefaultHitCallbackModuleName = "root";

        public string HitCallbackModuleName = DefaultHitCallbackModuleName;
        /// <summary>
        /// Both layer setters store the name before checking it, so this can hold a name that
        /// matches no layer.
        /// </summary>
        public string AttackColliderLayerName;
        /// <summary>
        /// Layer masks of the opponents' bodies, one Physics2D query each; null means every layer.
        /// </summary>
        public List<int> OppoBodyColliderLayers;
        public int BattleInstanceId;
        /// <summary>
        /// The speed RestoreAnimatorSpeed returns to after BreakAnimation. SetAnimatorSpeed sets it
        /// even when there is no animator.
        /// </summary>
        public float AnimationSpeed = 1f;
        /// <summary>
        /// The object swings between +ShakeStrength and -ShakeStrength, so the peak-to-peak travel
        /// is twice this value.
        /// </summary>
        public float ShakeStrength = 0.05f;

        /// <summary>
        /// Keyed by Animator.StringToHash(stateName). A state's handlers run only if that hash
        /// equals the nameHash the animator reports.
        /// </summary>
        private Dictionary<int, AnimateState> mAnimateStates = new Dictionary<int, AnimateState>();
        /// <summary>
        /// Starts at 0, so the first state observed counts as a change and gets its onEnter.
        /// </summary>
        private int mCurrentStateHash;
        private Animator mAnimator;
        private KMoveBehavior mMove;
        /// <summary>
        /// Set by SetMoveBehaviorModule. SyncPosition uses this table in preference to mModule.
        /// </summary>
        private LuaTable mMoveModule;
        /// <summary>
        /// Filled by InitAttackCollider. Objects in this list are left alone by
        /// SetEnableBodyColliders.
        /// </summary>
        private List<GameObject> mAttackColliders = new List<GameObject>();
        /// <summary>
        /// These tables are owned here and disposed when replaced or on destroy. A key is in at
        /// most one of mModuleRefs and mModuleRefNames, because each setter removes the key from
        /// the other map.
        /// </summary>
        private Dictionary<string, LuaTable> mModuleRefs = new Dictionary<string, LuaTable>();
        private Dictionary<string, string> mModuleRefNames = new Dictionary<string, string>();
        /// <summary>
        /// Each Shake, BreakAnimation and OnCatched call increments its counter. A coroutine whose
        /// id no longer matches stops, or skips its restore step.
        /// </summary>
        private int mShakeId;
        private int mBreakId;
        private int mCatchId;

        public KLuaReferenceBehavior()
        {
        }

        /// <summary>
        /// Finds the animator and the move behavior again, for parts added after the start.
        /// </summary>
        public void OnStart()
        {
            // Assigns even over cached values, unlike GetAnimator and GetMove, which only fill
            // nulls.
            mAnimator = GetComponent<Animator>();
            mMove = GetComponent<KMoveBehavior>();
        }

        protected override void Start()
        {
            // Caches are filled before the base start runs.
            OnStart();
            base.Start();
        }

        protected override void Update()
        {
            // Handlers see the new animator state before base.Update runs.
            UpdateAnimateState();
            base.Update();
        }

        /// <summary>
        /// On a state change the old state's onExit runs before the new state's onEnter; then the
        /// current state's onUpdate runs every frame.
        /// </summary>
        private void UpdateAnimateState()
        {
            // GetAnimator also fills mAnimator, which the next lines use directly.
            if (mAnimateStates.Count == 0 || GetAnimator() == null)
            {
                return;
            }
            // Only layer 0 is watched. States on other layers never trigger handlers.
            int hash = mAnimator.GetCurrentAnimatorStateInfo(0).nameHash;
            AnimateState state;
            if (hash != mCurrentStateHash)
            {
                // Example: going from state A to state B in one frame gives onExit(A), then
                // onEnter(B), then onUpdate(B), all in that same frame.
                if (mAnimateStates.TryGetValue(mCurrentStateHash, out state))
                {
                    KLuaFunc.Call(state.onExit, mModule, state.table);
                }
                // Updated even when the new state has no handlers, so a later return to a
                // registered state still counts as a change.
                mCurrentStateHash = hash;
                if (mAnimateStates.TryGetValue(hash, out state))
                {
                    KLuaFunc.Call(state.onEnter, mModule, state.table);
                }
            }
            if (mAnimateStates.TryGetValue(hash, out state))
            {
                KLuaFunc.Call(state.onUpdate, mModule, state.table);
            }
        }

        private Animator GetAnimator()
        {
            if (mAnimator == null)
            {
                mAnimator = GetComponent<Animator>();
            }
            return mAnimator;
        }

        private KMoveBehavior GetMove()
        {
            if (mMove == null)
            {
                mMove = GetComponent<KMoveBehavior>();
            }
            return mMove;
        }

        // ---- layers and colliders ----

        public void SetLayer(string layerName)
        {
            // NameToLayer gives -1 for an unknown name, and the object keeps its layer.
            int layer = LayerMask.NameToLayer(layerName);
            if (layer >= 0)
            {
                gameObject.layer = layer;
            }
        }

        /// <summary>
        /// Puts this object and every object with a collider under it on the layer, which also
        /// becomes the attack layer passed on to the effects it spawns.
        /// </summary>
        public void SetSelfAndColliderLayer(string layerName)
        {
            AttackColliderLayerName = layerName;
            int layer = LayerMask.NameToLayer(layerName);
            if (layer < 0)
            {
                return;
            }
            gameObject.layer = layer;
            // Includes this object's own colliders. Inactive children are skipped by
            // GetComponentsInChildren's default.
            foreach (Collider2D c in GetComponentsInChildren<Collider2D>())
            {
                c.gameObject.layer = layer;
            }
        }

        /// <summary>
        /// The int overload takes a layer index; both store its mask.
        /// </summary>
        public void AddOppoBodyColliderLayer(string layerName)
        {
            int layer = LayerMask.NameToLayer(layerName);
            if (layer >= 0)
            {
                AddOppoBodyColliderLayer(layer);
            }
        }

        public void AddOppoBodyColliderLayer(int layer)
        {
            if (OppoBodyColliderLayers == null)
            {
                OppoBodyColliderLayers = new List<int>();
            }
            // Stored as a mask, not an index: layer 8 gives 256. A mask already in the list is not
            // added twice.
            int mask = 1 << layer;
            if (!OppoBodyColliderLayers.Contains(mask))
            {
                OppoBodyColliderLayers.Add(mask);
            }
        }

        public void ResetOppoBodyColliderLayer(string layerName)
        {
            // If layerName is unknown, the list is left empty and so hits nothing.
            ClearOppoBodyColliderLayer();
            AddOppoBodyColliderLayer(layerName);
        }

        /// <summary>
        /// Leaves an empty list, which hits nothing (null would hit every layer).
        /// </summary>
        public void ClearOppoBodyColliderLayer()
        {
            if (OppoBodyColliderLayers == null)
            {
                OppoBodyColliderLayers = new List<int>();
            }
            OppoBodyColliderLayers.Clear();
        }

        public void SetOppoBodyColliderLayer(KLuaReferenceBehavior other)
        {
            // Copies the list, so later changes to either object's list don't affect the other.
            // Null stays null, meaning every layer.
            OppoBodyColliderLayers = other.OppoBodyColliderLayers == null ? null : new List<int>(other.OppoBodyColliderLayers);
        }

        /// <summary>
        /// The attack colliders are the children named nodeName; they go on layerName.
        /// </summary>
        public void InitAttackCollider(string nodeName, string layerName)
        {
            // Clearing first makes a second call replace the set instead of adding to it.
            mAttackColliders.Clear();
            GetAllGameObjectChildWithName(mAttackColliders, transform, nodeName);
            SetAttackColliderLayerName(layerName);
        }

        public void SetAttackColliderLayerName(string layerName)
        {
            AttackColliderLayerName = layerName;
            int layer = LayerMask.NameToLayer(layerName);
            if (layer < 0)
            {
                return;
            }
            foreach (GameObject go in mAttackColliders)
            {
                go.layer = layer;
            }
        }

        public string GetAttackColliderLayerName()
        {
            return AttackColliderLayerName;
        }

        public void SetEnableAttackColiiders(bool enable)
        {
            foreach (GameObject go in mAttackColliders)
            {
                // Only colliders on each attack object itself; colliders on its children count as
                // body colliders below.
                foreach (Collider2D c in go.GetComponents<Collider2D>())
                {
                    c.enabled = enable;
                }
            }
        }

        /// <summary>
        /// Body colliders are all colliders under this object except the attack colliders.
        /// </summary>
        public void SetEnableBodyColliders(bool enable)
        {
            foreach (Collider2D c in GetComponentsInChildren<Collider2D>())
            {
                // The match is by game object, so a collider on a child of an attack object is
                // treated as body.
                if (!mAttackColliders.Contains(c.gameObject))
                {
                    c.enabled = enable;
                }
            }
        }

        /// <summary>
        /// Adds every object under root (root excluded) named name, depth first.
        /// </summary>
        public void GetAllGameObjectChildWithName(List<GameObject> outList, Transform root, string name)
        {
            // The search continues below a match, so nested objects with the same name are all
            // added.
            for (int i = 0; i < root.childCount; i++)
            {
                Transform child = root.GetChild(i);
                if (child.name == name)
                {
                    outList.Add(child.gameObject);
                }
                GetAllGameObjectChildWithName(outList, child, name);
            }
        }

        // ---- animator states and parameters ----

        /// <summary>
        /// handlers may hold onEnter, onUpdate and onExit; it is kept as the state's table. A state
        /// added again under the same name replaces the old one.
        /// </summary>
        public AnimateState AddAnimateState(string stateName, LuaTable handlers)
        {
            AnimateState state = new AnimateState();
            state.name = stateName;
            state.nameHash = Animator.StringToHash(stateName);
            state.table = handlers;
            if (handlers != null)
            {
                state.onEnter = GetFunction(handlers, "onEnter");
                state.onUpdate = GetFunction(handlers, "onUpdate");
                state.onExit = GetFunction(handlers, "onExit");
            }
            AnimateState old;
            // The replaced state's Lua handles are disposed before the new state takes its slot.
            if (mAnimateStates.TryGetValue(state.nameHash, out old))
            {
                old.Dispose();
            }
            mAnimateStates[state.nameHash] = state;
            return state;
        }

        /// <summary>
        /// states maps state names to handler tables.
        /// </summary>
        public void AddAnimateStates(LuaTable states)
        {
            if (states == null)
            {
                return;
            }
            foreach (System.Collections.DictionaryEntry e in KSingleton<KLuaManager>.Instance.GetTableDict(states))
            {
                // Entries with non-string keys or non-table values are ignored.
                if (e.Key is string && e.Value is LuaTable)
                {
                    AddAnimateState((string)e.Key, (LuaTable)e.Value);
                }
            }
            // Only the outer table handle is released; each handler table is still held by its
            // AnimateState.
            states.Dispose();
        }

        public LuaTable GetAnimateStateTable(int nameHash)
        {
            AnimateState state;
            return mAnimateStates.TryGetValue(nameHash, out state) ? state.table : null;
        }

        public LuaTable GetAnimateStateTable(string name)
        {
            return GetAnimateStateTable(Animator.StringToHash(name));
        }

        public LuaTable GetCurrentAnimateStateTable()
        {
            return GetAnimateStateTable(GetCurrentAnimateStateNameHash());
        }

        public string GetCurrentAnimateStateName()
        {
            AnimateState state;
            return mAnimateStates.TryGetValue(GetCurrentAnimateStateNameHash(), out state) ? state.name : null;
        }

        public int GetCurrentAnimateStateNameHash()
        {
            // Returns 0 when there is no animator, which matches no registered state unless a name
            // hashes to 0.
            return GetAnimator() != null ? mAnimator.GetCurrentAnimatorStateInfo(0).nameHash : 0;
        }

        public void SetAnimatorSpeed(float speed)
        {
            AnimationSpeed = speed;
            if (GetAnimator() != null)
            {
                mAnimator.speed = speed;
            }
        }

        /// <summary>
        /// Runs the animator at speed for time seconds, then back at AnimationSpeed.
        /// </summary>
        public void BreakAnimation(float speed, float time)
        {
            if (GetAnimator() == null)
            {
                return;
            }
            // Example: BreakAnimation(0, 0.2) freezes the animation for 0.2 seconds. A second call
            // before that bumps mBreakId, so only the latest call restores the speed.
            mAnimator.speed = speed;
            StartCoroutine(RestoreAnimatorSpeed(time, ++mBreakId));
        }

        private IEnumerator RestoreAnimatorSpeed(float time, int id)
        {
            // WaitForSeconds runs on scaled time, so Time.timeScale stretches the break.
            yield return new WaitForSeconds(time);
            if (id == mBreakId && mAnimator != null)
            {
                // Restores AnimationSpeed as it is at that moment, so a SetAnimatorSpeed made
                // during the break wins.
                mAnimator.speed = AnimationSpeed;
            }
        }

        public void SetBool(string name, bool value)
        {
            if (GetAnimator() != null) { mAnimator.SetBool(name, value); }
        }

        public void SetHashBool(int id, bool value)
        {
            if (GetAnimator() != null) { mAnimator.SetBool(id, value); }
        }

        public void SetFloat(string name, float value)
        {
            if (GetAnimator() != null) { mAnimator.SetFloat(name, value); }
        }

        public void SetHashFloat(int id, float value)
        {
            if (GetAnimator() != null) { mAnimator.SetFloat(id, value); }
        }

        public void SetInteger(string name, int value)
        {
            if (GetAnimator() != null) { mAnimator.SetInteger(name, value); }
        }

        public void SetHashInteger(int id, int value)
        {
            if (GetAnimator() != null) { mAnimator.SetInteger(id, value); }
        }

        public void SetTrigger(string name)
        {
            if (GetAnimator() != null) { mAnimator.SetTrigger(name); }
        }

        public void SetHashTrigger(int id)
        {
            if (GetAnimator() != null) { mAnimator.SetTrigger(id); }
        }

        public void Play(string stateName)
        {
            if (GetAnimator() != null) { mAnimator.Play(stateName); }
        }

        public void PlayHash(int nameHash)
        {
            if (GetAnimator() != null) { mAnimator.Play(nameHash); }
        }

        // ---- module references ----

        /// <summary>
        /// Sets module[name] on this object's module, now and after every rebuild.
        /// </summary>
        public void AddModuleReference(string name, LuaTable module)
        {
            LuaTable old;
            // Passing the same table again does not dispose the handle being kept.
            if (mModuleRefs.TryGetValue(name, out old) && old != module)
            {
                old.Dispose();
            }
            mModuleRefs[name] = module;
            // Dropping any name lookup stops SyncModuleReference from overwriting this table.
            mModuleRefNames.Remove(name);
            if (mModule != null)
            {
                // If the module is not built yet, SyncModuleReference writes the reference once it
                // is.
                mModule[name] = module;
            }
        }

        /// <summary>
        /// Sets module[name] to the module of the KLuaReferenceBehavior whose ModuleName is
        /// moduleName, looked for on this object and its parents, then under it. A module not
        /// found yet is looked for again by SyncModuleReference.
        /// </summary>
        public void SetModuleReference(string name, string moduleName)
        {
            LuaTable old;
            if (mModuleRefs.TryGetValue(name, out old))
            {
                old.Dispose();
                // The Lua field keeps its old value until a later sync finds the named module.
                mModuleRefs.Remove(name);
            }
            mModuleRefNames[name] = moduleName;
            SyncModuleReference();
        }

        public void SyncModuleReference()
        {
            if (mModule == null)
            {
                return;
            }
            // Direct tables first, then name lookups. The two maps never share a key, so neither
            // overwrites the other.
            foreach (KeyValuePair<string, LuaTable> kv in mModuleRefs)
            {
                mModule[kv.Key] = kv.Value;
            }
            foreach (KeyValuePair<string, string> kv in mModuleRefNames)
            {
                KLuaReferenceBehavior other = FindModuleBehavior(kv.Value);
                // A module that is missing or not yet built leaves the key untouched, and a later
                // sync, for example after SetScriptPath, tries again.
                if (other != null && other.GetModuleTable() != null)
                {
                    mModule[kv.Key] = other.GetModuleTable();
                }
            }
        }

        private KLuaReferenceBehavior FindModuleBehavior(string moduleName)
        {
            // The upward search runs first, so a match on this object or a parent beats one below.
            // Below, the first match in GetComponentsInChildren order wins.
            KLuaReferenceBehavior up = KUtil.GetLuaReferenceRecursionUp(gameObject, moduleName);
            if (up != null)
            {
                return up;
            }
            foreach (KLuaReferenceBehavior b in GetComponentsInChildren<KLuaReferenceBehavior>())
            {
                if (b.ModuleName == moduleName)
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>
        /// A rebuilt module gets the module references again.
        /// </summary>
        public override LuaTable SetScriptPath(string path)
        {
            // The base call builds the module; the references must be written after it, or the new
            // table would lack them.
            LuaTable module = base.SetScriptPath(path);
            SyncModuleReference();
            return module;
        }

        // ---- position, shaking, being caught ----

        /// <summary>
        /// Writes the world position to the position table (x, y, z) of the move module, or of
        /// this module when no move module is set.
        /// </summary>
        public void SyncPosition()
        {
            // Example: with a move module set, its position table is written and this module's own
            // position table is ignored.
            LuaTable owner = mMoveModule != null ? mMoveModule : mModule;
            LuaTable position = owner == null ? null : owner["position"] as LuaTable;
            if (position == null)
            {
                return;
            }
            Vector3 pos = transform.position;
            position["x"] = pos.x;
            position["y"] = pos.y;
            position["z"] = pos.z;
            // Releases only the handle fetched for the position table; the owner table is not
            // disposed.
            position.Dispose();
        }

        /// <summary>
        /// Shakes the object sideways by ShakeStrength for time seconds.
        /// </summary>
        public void Shake(float time)
        {
            StartCoroutine(DoShake(time, ++mShakeId));
        }

        private IEnumerator DoShake(float time, int id)
        {
            // offset is the current sideways displacement. Each step moves by the difference, so
            // the motion stays relative and other movement is kept.
            float offset = 0f;
            float sign = 1f;
            while (time > 0f && id == mShakeId)
            {
                // Example with ShakeStrength 0.05: the steps are +0.05, -0.10, +0.10, so the
                // position alternates between +0.05 and -0.05.
                float next = sign * ShakeStrength;
                sign = -sign;
                transform.position = transform.position + new Vector3(next - offset, 0f, 0f);
                offset = next;
                yield return null;
                // Time counts down by KTime's frame delta, not by WaitForSeconds.
                time -= KTime.GetDeltaTime();
            }
            // Removes the last offset, including when a newer Shake ended this loop, so the object
            // returns to its unshaken line.
            transform.position = transform.position - new Vector3(offset, 0f, 0f);
        }

        /// <summary>
        /// For time seconds a BIND catch holds this object at the catcher's position and a SUCK
        /// catch pulls it there; the module's OnCatched(module, catcher, senderModule, time, type)
        /// is told first.
        /// </summary>
        public void OnCatched(GameObject catcher, LuaTable senderModule, float time, CatchType type)
        {
            if (mModule != null)
            {
                // The function handle is fetched for this call only and disposed right after it.
                LuaFunction f = GetFunction(mModule, "OnCatched");
                if (f != null)
                {
                    KLuaFunc.Call(f, mModule, catcher, senderModule, time, (int)type);
                    f.Dispose();
                }
            }
            KMoveBehavior move = GetMove();
            if (move != null)
            {
                // Auto moves and stick input are stopped so the move behavior does not fight the
                // pull.
                move.StopAutoMoving();
                move.Move(0f, 0f);
            }
            // A new catch supersedes a running one through mCatchId.
            StartCoroutine(DoCatched(catcher, time, type, ++mCatchId));
        }

        private IEnumerator DoCatched(GameObject catcher, float time, CatchType type, int id)
        {
            // The loop also ends when the catcher is destroyed, which leaves the object wherever
            // it was.
            while (time > 0f && id == mCatchId && catcher != null)
            {
                Vector3 target = catcher.transform.position;
                Vector3 pos = transform.position;
                // For SUCK, k is this frame's delta over the time left, so the gap closes evenly
                // and reaches zero as time runs out. Example: 0.5 s left and a 0.1 s frame give k
                // = 0.2. BIND uses k = 1 and snaps to the catcher every frame. z is never changed.
                float k = type == CatchType.BIND ? 1f : Mathf.Min(1f, KTime.GetDeltaTime() / time);
                transform.position = new Vector3(pos.x + (target.x - pos.x) * k, pos.y + (target.y - pos.y) * k, pos.z);
                yield return null;
                time -= KTime.GetDeltaTime();
            }
        }

        // ---- facing and moving, through the KMoveBehavior ----

        public void SetMoveBehaviorModule(LuaTable module)
        {
            mMoveModule = module;
            // The module is stored for SyncPosition even when there is no move behavior.
            if (GetMove() != null) { mMove.SetModule(module); }
        }

        public void SyncDirectionWithObject()
        {
            if (GetMove() != null) { mMove.SyncDirectionWithObject(); }
        }

        public void EnableFlip(bool enable)
        {
            if (GetMove() != null) { mMove.EnableFlip(enable); }
        }

        public void Flip()
        {
            if (GetMove() != null)
            {
                mMove.Flip();
            }
            else
            {
                HorizontalFlip();
            }
        }

        public void SameFacingTo(GameObject obj)
        {
            if (GetMove() != null) { mMove.SameFacingTo(obj); }
        }

        public void OppoFacingTo(GameObject obj)
        {
            if (GetMove() != null) { mMove.OppoFacingTo(obj); }
        }

        public void SetMoveSpeed(float x, float y)
        {
            if (GetMove() != null) { mMove.SetMoveSpeed(x, y); }
        }

        public void SetEnableMove(bool enable)
        {
            if (GetMove() != null) { mMove.SetEnableMove(enable); }
        }

        public bool IsEnableMove()
        {
            // False when there is no move behavior.
            return GetMove() != null && mMove.IsEnableMove();
        }

        public void AddForce(float x, float y)
        {
            if (GetMove() != null) { mMove.AddForce(x, y); }
        }

        public void SetVelocity(float x, float y)
        {
            if (GetMove() != null) { mMove.SetVelocity(x, y); }
        }

        public void SetVelocityX(float x)
        {
            if (GetMove() != null) { mMove.SetVelocityX(x); }
        }

        public void SetVelocityY(float y)
        {
            if (GetMove() != null) { mMove.SetVelocityY(y); }
        }

        public void Move(float axisX, float axisY)
        {
            if (GetMove() != null) { mMove.Move(axisX, axisY); }
        }

        public bool HasManualMove()
        {
            return GetMove() != null && mMove.HasManualMove();
        }

        public void MoveToPos(float x, float y)
        {
            if (GetMove() != null) { mMove.MoveToPos(x, y); }
        }

        /// <summary>
        /// onArrive(gameObject) is called when the target is reached (KMoveBehavior).
        /// </summary>
        public void MoveToEx(float x, float y, bool fixTarget, LuaFunction onArrive)
        {
            if (GetMove() != null)
            {
                mMove.MoveToEx(x, y, fixTarget, onArrive);
            }
            else if (onArrive != null)
            {
                // Without a move behavior onArrive is never called, so its handle is released
                // here.
                onArrive.Dispose();
            }
        }

        public void MoveTo(float x, float y, LuaFunction onArrive)
        {
            // MoveTo always fixes the target.
            MoveToEx(x, y, true, onArrive);
        }

        public void Stand()
        {
            if (GetMove() != null) { mMove.Stand(); }
        }

        public bool IsMoving()
        {
            return GetMove() != null && mMove.IsMoving();
        }

        public void StopAutoMoving()
        {
            if (GetMove() != null) { mMove.StopAutoMoving(); }
        }

        public void Jump(float x, float y, float gravityScale)
        {
            if (GetMove() != null) { mMove.Jump(x, y, gravityScale); }
        }

        protected override void OnDestroy()
        {
            // After the base teardown, the state handlers and the directly referenced tables owned
            // here are released; the name lookups are plain strings and need no release.
            base.OnDestroy();
            foreach (AnimateState state in mAnimateStates.Values)
            {
                state.Dispose();
            }
            mAnimateStates.Clear();
            foreach (LuaTable t in mModuleRefs.Values)
            {
                t.Dispose();
            }
            mModuleRefs.Clear();
        }
    }
}
