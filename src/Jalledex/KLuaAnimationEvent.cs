/*
 * Receives Unity animation events on a character or effect object, reads each event's
 * comma-separated string parameter together with its int and float parameters, and either acts in
 * C# (spawning effects and projectiles, moving, flipping, shaking the camera, destroying) or
 * forwards the event to a Lua function. SetScriptPath loads the Lua module into the inherited
 * mModule and then caches one LuaFunction per known callback name; the handlers check those fields
 * for null, and OnDestroy disposes them. Every effect spawned here gets its own KLuaAnimationEvent
 * configured from this one: opposing body layers, attack collider layer and pooled destruction.
 * The HUD text methods share one lazily found KHUDText and two scratch lists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System;
using KSDK;
using KSNetWork;

namespace Jalledex
{
	/// <summary>
	/// Handles animation events and forwards them to Lua callbacks
	/// </summary>
	public class KLuaAnimationEvent : KLuaReferenceBehavior
	{
		// 已经获取了对应的方法
		LuaFunction mOnRemoteAttackFireFunc = null;
		/// <summary>
		/// Each Lua handle here stays null until SetAnimationEventLuaCallback looks it up. Handlers
		/// skip the Lua call while their handle is null, and OnDestroy disposes every handle that
		/// is set.
		/// </summary>
		LuaFunction mOnAnimatioPlayAttackEffectFunc = null;
		LuaFunction mOnEndDestroyFunc = null;
		LuaFunction mOnSetEnableControlMoveFunc = null;
		LuaFunction mOnFrozenEnemyInScreenFunc = null;
        LuaFunction mOnRemoteCrossAttackFunc = null;
        LuaFunction mOnShurikenAttackFunc = null;
        LuaFunction mOnAnimationSetTankModeFunc = null;
        LuaFunction mOnAnimationFlashScreenFunc = null;
        LuaFunction mCustomEventFunc = null;
        LuaFunction mOnGetTargetPlayEffectConnectFunc = null;
        LuaFunction mOnPlaySafeEffectFunc = null;
        /// <summary>
        /// When true, OnAnimatioEndDestroy returns this object to KResourcePool instead of
        /// destroying it. Every effect that the spawn helpers in this class configure has it set to
        /// true.
        /// </summary>
        public bool CacheOnDestroy = false;

        /// <summary>
        /// Looked up on the "UI Camera" object the first time PlayBuffTxt or PlayHurtTxt needs it,
        /// then reused.
        /// </summary>
        KHUDText hub;
        /// <summary>
        /// Scratch keyframe lists shared by the HUD text methods. Each call clears both lists
        /// before filling them, so every HUD item is built in the same two list instances.
        /// </summary>
        List<float> txt_time = new List<float>(2);
        List<Vector3> txt_pos = new List<Vector3>(2);

        public KLuaAnimationEvent()
        {
        }

		/// <summary>
		/// Replaces the end-of-animation callback, disposing the previous handle first, so only the
		/// newest callback stays referenced. A later SetScriptPath call overwrites this field again
		/// through SetAnimationEventLuaCallback.
		/// </summary>
		public void OnEnd(LuaFunction callback)
		{
			if (null != mOnEndDestroyFunc)
			{
				mOnEndDestroyFunc.Dispose();
			}
			mOnEndDestroyFunc = callback;
		}

		/// <summary>
		/// A null or empty path returns null and leaves the base state untouched. Otherwise the
		/// base loads the module into mModule, and the callbacks can only be resolved after that,
		/// because the lookup reads mModule.
		/// </summary>
		public override LuaTable SetScriptPath(string path)
		{
			if (path == null || path.Length <= 0)
			{
				return null;
			}

			base.SetScriptPath(path);

			//获取所有动画的回调方法
			SetAnimationEventLuaCallback();

			return mModule;
		}

        /// <summary>
        /// Resolves each callback by name from mModule and overwrites the cached field with
        /// whatever GetFunction returns. The handlers treat a null result as "no Lua callback", so
        /// a module only needs to define the names it uses.
        /// </summary>
        public void SetAnimationEventLuaCallback()
        {
            mCustomEventFunc = GetFunction(mModule, "mCustomEvent");
            mOnRemoteAttackFireFunc = GetFunction(mModule, "OnAnimationRemoteAttackFire");
            mOnAnimatioPlayAttackEffectFunc = GetFunction(mModule, "OnAnimatioPlayAttackEffect");
            mOnEndDestroyFunc = GetFunction(mModule, "OnAnimationEndDestroy");
            mOnSetEnableControlMoveFunc = GetFunction(mModule, "OnAnimationSetEnableControlMove");
            mOnFrozenEnemyInScreenFunc = GetFunction(mModule, "OnFrozenEnemyInScreen");
            mOnRemoteCrossAttackFunc = GetFunction(mModule, "OnAnimationRemoteCrossAttack");
            mOnShurikenAttackFunc = GetFunction(mModule, "OnAnimationShurikenAttack");
            mOnAnimationSetTankModeFunc = GetFunction(mModule, "OnAnimationSetTankMode");
            mOnAnimationFlashScreenFunc = GetFunction(mModule, "OnAnimationFlashScreen");
            mOnGetTargetPlayEffectConnectFunc = GetFunction(mModule, "OnGetTargetPlayEffectConnect");
            mOnPlaySafeEffectFunc = GetFunction(mModule, "OnPlaySafeEffect");
        }

		/// <summary>
		/// Uses KMoveBehavior.Flip when the object has a move behaviour, and only mirrors the
		/// transform directly when it has none.
		/// </summary>
		protected virtual void OnAnimationFlip(AnimationEvent evt)
		{
			KMoveBehavior move_behavior = GetComponent<KMoveBehavior>();
			if (move_behavior != null)
			{
				move_behavior.Flip();
			}
			else
			{
				KUtil.HorizontalFlip(gameObject.transform);
			}
		}

        /// <summary>
        /// Hands the whole AnimationEvent to Lua, so the Lua side reads whichever of its parameters
        /// it needs.
        /// </summary>
        protected virtual void OnCustomEvent(AnimationEvent evt)
        {
            if (mCustomEventFunc != null)
            {
                KLuaFunc.Call(mCustomEventFunc, mModule, evt);
            }
        }

        // 残影特效接口
        protected void OnAnimationGhostEffect(AnimationEvent evt)
        {
            // 残影消失的最长时间
            float nMaxTime = Mathf.Abs(evt.floatParameter);
            // The string parameter has the format "material,hexColour". An empty string still
            // splits into one empty element, so the default material and the default colour are
            // both kept. For example, ",ff00ff80" keeps the default material and parses the second
            // field as base 16; text that is not hexadecimal makes Convert.ToUInt32 throw.
            string[] parameter = evt.stringParameter.Split(',');
            string default_material = "Materials/Sprite-Ghost";
            if (parameter.Length > 0 && parameter[0].Length > 0)
            {
                default_material = parameter[0];
            }
            uint nHexColor = 0xff0000ff;
            if (parameter.Length > 1)
            {
                nHexColor = Convert.ToUInt32(parameter[1], 16);
            }
            // The ghost copy is created from this object with the chosen material. If creation
            // fails, nothing further happens.
            GameObject pGhost = KUtil.CreateAvatars(gameObject, default_material);
            if (pGhost != null)
            {
                // 默认分配给图片0.5s
                if (nMaxTime <= 0f)
                {
                    nMaxTime = 0.5f;
                }
                // 背景图片从指定透明度，渐变为透明
                KTween.SpriteColorFromTo(pGhost, KTween.LoopNone, nMaxTime, 0.0f, nHexColor, nHexColor & 0x00ffffffu);
                // The tween ends on the same colour with its highest byte cleared. Destroy is
                // scheduled for the same duration as the fade, so the ghost is removed just as the
                // fade finishes. A zero float parameter gives 0.5 s, and a negative one is used by
                // its absolute value.
                Destroy(pGhost, nMaxTime);
            }
        }

        /// <summary>
        /// Fires a straight projectile through PlayRemoteEffectImplement, using the format
        /// "path,speedX,speedY,time[,fireEffect][,explodeEffect]". With fewer than four fields no
        /// projectile is made, so only a warning is logged. Lua receives the projectile's Lua
        /// behaviour and the explode path.
        /// </summary>
        protected virtual void OnAnimatioRemoteAttackFire(AnimationEvent evt)
        {
            KLuaReferenceBehavior remote_behavior = null;
            string explode_effect_path = null;
            string fire_effect_path = null;
            PlayRemoteEffectImplement(evt, KProjectile.PathType.FlatLinear, out remote_behavior, out explode_effect_path, out fire_effect_path);

            if (remote_behavior == null)
            {
                KDebugHelp.Warning("OnAnimatioRemoteAttackFire null effect:" + evt.stringParameter);
                return;
            }
            if (null != mOnRemoteAttackFireFunc)
            {
                KLuaFunc.Call(mOnRemoteAttackFireFunc, mModule, remote_behavior, explode_effect_path);
            }
        }

        // 远程穿透攻击
        protected virtual void OnAnimationRemoteCrossAttackFire(AnimationEvent evt)
        {
            // Takes the same string format and FlatLinear path as OnAnimatioRemoteAttackFire. It
            // differs only in the Lua callback it reports to.
            KLuaReferenceBehavior remote_behavior = null;
            string explode_effect_path = null;
            string fire_effect_path = null;
            PlayRemoteEffectImplement(evt, KProjectile.PathType.FlatLinear, out remote_behavior, out explode_effect_path, out fire_effect_path);

            if (remote_behavior == null)
            {
                KDebugHelp.Warning("OnAnimationRemoteCrossAttackFire null effect:" + evt.stringParameter);
                return;
            }
            if (null != mOnRemoteCrossAttackFunc && remote_behavior != null)
            {
                KLuaFunc.Call(mOnRemoteCrossAttackFunc, mModule, remote_behavior, explode_effect_path);
            }
        }

        // 手里剑攻击
        protected virtual void OnAnimationShurikenAttackFire(AnimationEvent evt)
        {
            // Same parsing as the other remote attacks, but the projectile uses the FlatShuriken
            // path type.
            KLuaReferenceBehavior remote_behavior = null;
            string explode_effect_path = null;
            string fire_effect_path = null;
            PlayRemoteEffectImplement(evt, KProjectile.PathType.FlatShuriken, out remote_behavior, out explode_effect_path, out fire_effect_path);

            if (remote_behavior == null)
            {
                KDebugHelp.Warning("OnAnimationShurikenAttackFire null effect:" + evt.stringParameter);
                return;
            }
            if (null != mOnShurikenAttackFunc && remote_behavior != null)
            {
                KLuaFunc.Call(mOnShurikenAttackFunc, mModule, remote_behavior, explode_effect_path);
            }
        }

        // 远程吸收攻击
        protected virtual void OnAnimationRemoteCatchFire(AnimationEvent evt)
        {
            // The format here is
            // "path,speedX,speedY,time,backSpeedX,backSpeedY[,fireEffect][,explodeEffect]", so at
            // least six fields are needed. Missing effect paths stay string.Empty, which the
            // projectile overload treats as "no fire effect".
            KLuaReferenceBehavior remote_behavior = null;
            string explode_effect_path = string.Empty;
            string fire_effect_path = string.Empty;
            string[] parameter = evt.stringParameter.Split(',');
            if (parameter.Length < 6)
            {
                return;
            }
            string path = parameter[0];
            float speed_x = float.Parse(parameter[1]);
            float speed_y = float.Parse(parameter[2]);
            float time = float.Parse(parameter[3]);
            float back_speed_x = float.Parse(parameter[4]);
            float back_speed_y = float.Parse(parameter[5]);
            if (parameter.Length >= 7)
                fire_effect_path = parameter[6];
            if (parameter.Length >= 8)
                explode_effect_path = parameter[7];

            // Calls the projectile overload directly, because only this handler supplies non-zero
            // return speeds. The int parameter becomes the projectile's hit type.
            remote_behavior = PlayRemoteEffectImplement(KProjectile.PathType.FlatCatch, evt.intParameter, path,
                                          speed_x, speed_y, time, back_speed_x, back_speed_y,
                                          explode_effect_path, fire_effect_path);

            if (remote_behavior == null)
            {
                KDebugHelp.Warning("OnAnimationRemoteCatchFire null effect:" + evt.stringParameter);
                return;
            }
            if (null != mOnShurikenAttackFunc && remote_behavior != null)
            {
                KLuaFunc.Call(mOnShurikenAttackFunc, mModule, remote_behavior, explode_effect_path);
            }
        }

		// 攻击伤害回调
		protected virtual void OnAnimatioAttackHit(AnimationEvent evt)
		{
			// Both guards must pass: a loaded module, and KHitManager.TestHit(this, false)
			// returning true. Otherwise no hit is reported to Lua.
			if (null == mModule)
			{
				return;
			}
			if (false == KHitManager.TestHit(this, false))
			{
				return;
			}

			// hit tyle
			int type = evt.intParameter;

			// 效果参数
			float hit_time = evt.floatParameter;
			// The format is "path,hitTime,startTime,dir". A path of "/" means none, and any
			// missing field keeps its default; hit_time falls back to the float parameter. For
			// example, "/,0.3" gives path "", hit_time 0.3, start_time 0 and dir 0. A non-numeric
			// field makes float.Parse or int.Parse throw.
			string[] param = evt.stringParameter.Split(',');
			string path = string.Empty;
			float start_time = 0f;
			int dir = 0;
			if (param.Length > 0 && false == string.Equals(param[0], "/"))
			{
				path = param[0];
			}
			hit_time = param.Length > 1 ? float.Parse(param[1]) : hit_time;
			start_time = param.Length > 2 ? float.Parse(param[2]) : start_time;
			dir = param.Length > 3 ? int.Parse(param[3]) : dir;
			// The literal 1 sits in the same argument slot that OnAnimationMutiAttackHit fills
			// from its int parameter. The int parameter is passed here as the hit type.
			KHitManager.CallLuaHitHandler(mModule, 1, type, hit_time, path, start_time, dir);
		}

		/// <summary>
		/// Logs and returns when the spawn failed. Otherwise it passes the new effect's behaviour
		/// plus the triggering event's int and float parameters to Lua, when that callback exists.
		/// </summary>
		void CallOnAnimatioPlayAttackEffectFunc(KLuaAnimationEvent effect, AnimationEvent evt)
		{
			if (null == effect)
			{
				KDebugHelp.Warning("OnAnimatioPlayAttackEffect null effect:");
				return;
			}
			if (effect != null && mOnAnimatioPlayAttackEffectFunc != null)
			{
				KLuaFunc.Call(mOnAnimatioPlayAttackEffectFunc, mModule, effect, evt.intParameter, evt.floatParameter);
			}
		}

		// 播放一个声音
		protected virtual void OnAnimatioPlaySound(AnimationEvent evt)
		{
			// The string parameter is handed to the sound manager unchanged.
			KSingleton<KSoundManager>.Instance.PlayEffect(evt.stringParameter);
		}

		// 同时播放两个攻击特效：近身攻击动画中回调
		protected virtual void OnAnimatioPlayAttackEffect(AnimationEvent evt)
		{
			// The format is "path[,true][,module][,worldX][,worldY]". Only the exact text "true"
			// makes the effect a child of its parent.
			string[] attack_effect_array = evt.stringParameter.Split(',');
			string attack_effect_path = attack_effect_array[0];
			bool is_child = false;
			if (attack_effect_array.Length >= 2 && "true" == attack_effect_array[1])
			{
				is_child = true;
			}

			// 第三个参数：与默认回调模块不同时使用
			string hit_callback_module = null;
			// An empty module name, or one equal to DefaultHitCallbackModuleName, leaves this
			// null. The chosen value reaches PlayAttackEffectImplement as node_name, where it
			// selects a child transform as the parent.
			if (attack_effect_array.Length >= 3 && attack_effect_array[2].Length > 0 && DefaultHitCallbackModuleName != attack_effect_array[2])
			{
				hit_callback_module = attack_effect_array[2];
			}

			// X and Y are given in world coordinates and converted into offsets from this object;
			// -1 means no override, which leaves the offset at 0. For example, posX 3 with this
			// object at x = 1 gives offsetX 2, which places the effect back at x = 3 when the
			// parent is this transform.
			float offsetX = 0.0f;
			if (attack_effect_array.Length >= 4 && attack_effect_array[3].Length > 0)
			{
				float posX = float.Parse(attack_effect_array[3]);
				if (posX != -1)
				{
					offsetX = posX - transform.position.x;
				}
			}
			float offsetY = 0.0f;
			if (attack_effect_array.Length >= 5 && attack_effect_array[4].Length > 0)
			{
				float posY = float.Parse(attack_effect_array[4]);
				if (posY != -1)
				{
					offsetY = posY - transform.position.y;
				}
			}

			// Lua is told about the effect only when the spawn returned a KLuaAnimationEvent.
			KLuaAnimationEvent attack_effect = PlayAttackEffectImplement(transform, attack_effect_path, offsetX, offsetY, is_child, hit_callback_module);
			if (attack_effect != null)
			{
				CallOnAnimatioPlayAttackEffectFunc(attack_effect, evt);
			}
		}

		/// <summary>
		/// Parses "path,count,leftTopX,leftTopY,rightBottomX,rightBottomY[,true][,nodeName]". The
		/// first six fields are indexed without a length check, so fewer fields throw
		/// IndexOutOfRangeException, and non-numeric fields throw from Parse.
		/// </summary>
		private void ParserPlayMutiAttackEffect(AnimationEvent evt, out string effect_path, out int count, out float leftTopX, out float leftTopY, 
			out float rightBottomX, out float rightBottomY, out bool is_child, out string nodeName)
		{
			string[] attack_effect_array = evt.stringParameter.Split(',');
			effect_path = attack_effect_array[0];
			count = int.Parse(attack_effect_array[1]);
			leftTopX = float.Parse(attack_effect_array[2]);
			leftTopY = float.Parse(attack_effect_array[3]);
			rightBottomX = float.Parse(attack_effect_array[4]);
			rightBottomY = float.Parse(attack_effect_array[5]);
			is_child = false;
			if (attack_effect_array.Length >= 7 && "true" == attack_effect_array[6])
			{
				is_child = true;
			}
			nodeName = null;
			if (attack_effect_array.Length >= 8 && attack_effect_array[7].Length > 0)
			{
				nodeName = attack_effect_array[7];
			}
		}

		// 播放随机区域的特效
		protected virtual void OnAnimationPlayMutiAttackEffect(AnimationEvent evt)
		{
			// Spawns count copies of one effect at random offsets inside the configured rectangle.
			// Each copy that spawns is reported to Lua through CallOnAnimatioPlayAttackEffectFunc.
			string effect_path = string.Empty;
			int count = 0;
			float leftTopX = 0.0f;
			float leftTopY = 0.0f;
			float rightBottomX = 0.0f;
			float rightBottomY = 0.0f;

			bool is_child = false;
            string nodeName = null;
			ParserPlayMutiAttackEffect(evt, out effect_path, out count, out leftTopX, out leftTopY, out rightBottomX, out rightBottomY, out is_child, out nodeName);

			// 取得方向
			float dir = (false == KUtil.IsHorizontalFlip(transform)) ? 1.0f : -1.0f;

			// A count of zero or less spawns nothing. Y is drawn between rightBottomY and
			// leftTopY, so the top edge is the larger value.
			for (int i = 0; i < count; ++i)
			{
				// x 取随机值
				float offsetX = UnityEngine.Random.Range(leftTopX, rightBottomX);
				// y 取随机值
				float offsetY = UnityEngine.Random.Range(rightBottomY, leftTopY);

				// Subtracts the vertical map offset that KHitManager reports at this object's own
				// x and at the random height. The raycast therefore samples this object's column,
				// not the effect's final x.
				float mapOffsetY = KHitManager.GetOffsetRayCastVerticalMap(gameObject.transform.position.x, gameObject.transform.position.y + offsetY);
				offsetY = offsetY - mapOffsetY;

				// X is mirrored only after the raycast. For example, leftTopX 0 and rightBottomX 2
				// on a flipped object give offsets between -2 and 0.
				offsetX = offsetX * dir;

				KLuaAnimationEvent attack_effect = PlayAttackEffectImplement(transform, effect_path, offsetX, offsetY, is_child, nodeName);
				if (attack_effect != null)
				{
					CallOnAnimatioPlayAttackEffectFunc(attack_effect, evt);
				}
			}
		}
		
		/// <summary>
		/// Waits the given seconds on the coroutine, then returns the object to the pool instead of
		/// destroying it.
		/// </summary>
		IEnumerator _DelayEndDestory(float time)
		{
			yield return new WaitForSeconds(time);
			KResourcePool.ReturnGameObject(this.gameObject);
		}

		// 销毁自己
		protected virtual void OnAnimatioEndDestroy(AnimationEvent evt)
		{
			// The Lua end callback runs first. Animator speed is then reset to 1, so an effect
			// whose speed PlayAttackEffectImplement changed goes back at normal speed. A positive
			// float parameter delays removal by that many seconds; pooled objects wait on a
			// coroutine, and the others use Destroy's delay.
			if (mOnEndDestroyFunc != null)
			{
				KLuaFunc.Call(mOnEndDestroyFunc, mModule, evt);
			}
			SetAnimatorSpeed(1.0f);
			if (CacheOnDestroy)
			{
				if (evt.floatParameter > 0)
				{
					StartCoroutine(_DelayEndDestory(evt.floatParameter));
				}
				else
				{
					KResourcePool.ReturnGameObject(this.gameObject);
				}
			}
			else if (evt.floatParameter > 0)
			{
				Destroy(this.gameObject, evt.floatParameter);
			}
			else
			{
				Destroy(this.gameObject);
			}
		}


		// 设置是否可控制移动
		protected virtual void OnAnimatioEnableControlMove(AnimationEvent evt)
		{
			// Lua is notified even when the object has no KMoveBehavior. An int parameter of 0
			// enables movement, and any other value disables it.
			if (mOnSetEnableControlMoveFunc != null)
			{
				KLuaFunc.Call(mOnSetEnableControlMoveFunc, mModule, evt);
			}

			KMoveBehavior behavior = this.gameObject.GetComponent<KMoveBehavior>();
			if (behavior == null)
				return;

			// controlmove = 1, keymove set false
			behavior.SetEnableMove(evt.intParameter == 0);

			// An optional "left,right" string sets both move speeds. If the string is not empty,
			// it needs two numeric fields, or the indexing or Parse throws.
			if (!string.IsNullOrEmpty(evt.stringParameter))
			{
				string[] attack_effect_array = evt.stringParameter.Split(',');
				float left = float.Parse(attack_effect_array[0]);
				float right = float.Parse(attack_effect_array[1]);
				behavior.SetMoveSpeed(left, right);
			}
		}

        // 播放镜头抖动
        protected virtual void OnAnimatioShakeCamera(AnimationEvent evt)
        {
            // 配置buff不来镜头抖动效果
            if (mModule == null)
            {
                return;
            }
            // The sender defaults to this object. When the module's "sender" table holds a
            // gameObject, that object is used instead; a value that is not a GameObject becomes
            // null through "as", and the shake is then skipped. The table reference is disposed
            // once read.
            GameObject sender = gameObject;
            LuaTable objSender = (LuaTable)mModule["sender"];
            // 方式1，其实依赖的是状态机
            if (objSender != null)
            {
                object senderGameObject = objSender["gameObject"];
                if (senderGameObject != null)
                {
                    sender = senderGameObject as GameObject;
                }
                objSender.Dispose();
            }
            // 方式2,依赖scene的数据
            if (sender == null || sender.tag == "OtherPlayer" || sender.tag == "OtherPet")
            {
                return;
            }

            // Shakes only when the sender is neither tagged "OtherPlayer" nor "OtherPet". The
            // string and int parameters go to KUtil.CameraShake unchanged.
            KUtil.CameraShake(evt.stringParameter, evt.intParameter);
        }

        // 播放全屏特效
        protected virtual void OnAnimatioPlayFullScreenEffect(AnimationEvent evt)
        {
            // Because is_child is false, the effect is placed at the main camera's current
            // position without being parented to it.
            string attack_effect_path = evt.stringParameter;
            // 绑定到主摄像机上
            PlayAttackEffectImplement(Camera.main.transform, attack_effect_path, 0.0f, 0.0f, false, null);
        }

        /// <summary>
        /// Field 0 is present but never read. The direction comes from the current flip: a flipped
        /// object keeps speedX, and an unflipped one negates it. For example, "0,3,1" on an
        /// unflipped body sets the velocity to (-3, 1). Objects without a Rigidbody2D are left
        /// unchanged.
        /// </summary>
        protected virtual void OnAnimatioSetMoveSpeed(AnimationEvent evt)
        {
            // 格式为：是否水平翻转,水平速度,垂直速度
            string[] parameter = evt.stringParameter.Split(',');
            float speedX = float.Parse(parameter[1]);
            float speedY = float.Parse(parameter[2]);

            speedX = KUtil.IsHorizontalFlip(gameObject) ? speedX : -speedX;

            Rigidbody2D body = gameObject.rigidbody2D;
            if (body != null)
            {
                body.velocity = new Vector2(speedX, speedY);
            }
        }

        /// <summary>
        /// The format is "forceX,forceY", with the same flip rule as OnAnimatioSetMoveSpeed. For
        /// example, "4,2" on a flipped body adds force (4, 2).
        /// </summary>
        protected virtual void OnAnimatioAddForce(AnimationEvent evt)
        {
            // 格式为：水平力,垂直力
            string[] parameter = evt.stringParameter.Split(',');
            float speedX = float.Parse(parameter[0]);
            float speedY = float.Parse(parameter[1]);

            speedX = KUtil.IsHorizontalFlip(gameObject) ? speedX : -speedX;

            Rigidbody2D body = gameObject.rigidbody2D;
            if (body != null)
            {
                body.AddForce(new Vector2(speedX, speedY));
            }
        }

        /// <summary>
        /// The format is "time,dx,dy". The horizontal distance is negated unless the object is
        /// flipped, then MoveImpl performs the move.
        /// </summary>
        protected virtual void OnAnimatioMoveTo(AnimationEvent evt)
        {
            // 格式为：移动时间,水平长度,垂直长度
            string[] parameter = evt.stringParameter.Split(',');
            float time = float.Parse(parameter[0]);
            float sx = float.Parse(parameter[1]);
            float sy = float.Parse(parameter[2]);

            sx = KUtil.IsHorizontalFlip(gameObject) ? sx : -sx;
            MoveImpl(time, sx, sy);
        }

        /// <summary>
        /// Without a Rigidbody2D, the position is tweened from the current point to the point moved
        /// by (sx, sy), with the target z set to 0. With a body, KUtil moves the rigidbody by that
        /// length over the time instead.
        /// </summary>
        private void MoveImpl(float time, float sx, float sy)
        {
            if (gameObject.rigidbody2D == null)
            {
                Vector3 origin = transform.position;
                KTween.Begin3f(gameObject, "Position", time, origin.x + sx, origin.y + sy, 0f);
            }
            else
            {
                KUtil.MoveRigidBody2DLength(gameObject, sx, sy, time);
            }
        }

        /// <summary>
        /// Six fields give the low and high bounds for time, horizontal length and vertical length.
        /// Unlike MoveTo, the facing is ignored. Each length gets a random sign from Mathf.Sign,
        /// which returns 1 for an exact 0, so a zero draw counts as positive.
        /// </summary>
        protected virtual void OnAnimationRandomMove(AnimationEvent evt)
        {
            // 格式为：移动时间低量,移动时间高量,水平长度低量,水平长度高量,垂直长度低量,垂直长度高量
            string[] parameter = evt.stringParameter.Split(',');
            float low_time = float.Parse(parameter[0]);
            float time_high = float.Parse(parameter[1]);
            float low_sx = float.Parse(parameter[2]);
            float high_sx = float.Parse(parameter[3]);
            float low_sy = float.Parse(parameter[4]);
            float high_sy = float.Parse(parameter[5]);

            //随机生成时间
            float time = UnityEngine.Random.Range(low_time, time_high);
            //随机生成横向移动的长度，只从1 或者 -1 随机一个值乘以
            var random = UnityEngine.Random.Range(low_sx, high_sx);
            float sx = random * (Mathf.Sign(UnityEngine.Random.Range(-1f, 1f)));
            //随机生成纵向移动的长度
            float sy = UnityEngine.Random.Range(low_sy, high_sy) * (Mathf.Sign(UnityEngine.Random.Range(-1f, 1f)));

            // The vertical length is corrected by the map offset sampled at this object's x and
            // the target height, the same way the multi-effect spawner corrects its Y.
            float offsety = KHitManager.GetOffsetRayCastVerticalMap(gameObject.transform.position.x, gameObject.transform.position.y + sy);
            sy = sy - offsety;

            MoveImpl(time, sx, sy);
        }

        /// <summary>
        /// Needs two fields; with fewer it returns without moving. The flip rule matches the other
        /// movement handlers, and Translate uses the object's local axes (Space.Self).
        /// </summary>
        protected virtual void OnAnimationSetPosition(AnimationEvent evt)
        {
            // 格式为：水平长度,垂直长度
            string[] parameter = evt.stringParameter.Split(',');
            if (parameter.Length < 2)
            {
                return;
            }
            float sx = float.Parse(parameter[0]);
            float sy = float.Parse(parameter[1]);

            sx = KUtil.IsHorizontalFlip(gameObject) ? sx : -sx;

            gameObject.transform.Translate(sx, sy, 0);
        }

        //多段攻击伤害回调
        protected virtual void OnAnimationMutiAttackHit(AnimationEvent evt)
        {
            // Uses the same guards as OnAnimatioAttackHit. The int parameter goes into the slot
            // that the single-hit handler fills with 1, the hit type is -1, and there is no effect
            // path, start time or direction.
            if (null == mModule)
            {
                return;
            }
            if (false == KHitManager.TestHit(this, false))
            {
                return;
            }
            KHitManager.CallLuaHitHandler(mModule, evt.intParameter, -1, 0f, string.Empty, 0f, 0);
        }

        /// <summary>
        /// Forwards the event to Lua without any C# handling.
        /// </summary>
        protected virtual void OnAnimationSetTankMode(AnimationEvent evt)
        {
            if (null != mOnAnimationSetTankModeFunc)
            {
                KLuaFunc.Call(mOnAnimationSetTankModeFunc, mModule, evt);
            }
        }

        /// <summary>
        /// Delegates to the inherited DestorySelf.
        /// </summary>
        void DestroyGameObject()
        {
            DestorySelf();
        }

		/// <summary>
		/// Spawns the explosion at this object's position with this object's flip, one sorting step
		/// (-0.01) in front. Its KLuaAnimationEvent takes its opposing layers and attack collider
		/// layer from sender and is marked for pooling. Returns null when the path gives no object
		/// or sender is null, and also when the object has no KLuaAnimationEvent.
		/// </summary>
		public KLuaAnimationEvent PlayExplodeEffectImplement(string explode_effect_path, KLuaReferenceBehavior sender)
		{
			// 播放爆炸
			GameObject explode_effect = KUtil.ParserAndInitAnimation(explode_effect_path);
			KDebugHelp.Assert(explode_effect != null, "can't find PlayExplodeEffectImplement path:{0}", explode_effect_path);
			if (null == explode_effect || null == sender)
			{
				return null;
			}
			KSortingLayerBehavior sorting = KUtil.GetOrAddComnponent<KSortingLayerBehavior>(explode_effect);
			explode_effect.transform.position = this.transform.position;
			KUtil.CopyFlip(this.gameObject, explode_effect);
            sorting.BaseOffset = -0.01f;
            KLuaAnimationEvent lua_animation_behavior = explode_effect.GetComponent<KLuaAnimationEvent>();
            if (null != lua_animation_behavior)
            {
                lua_animation_behavior.ModuleName = "animationEvent";
                lua_animation_behavior.SetOppoBodyColliderLayer(sender);
                lua_animation_behavior.SetSelfAndColliderLayer(sender.AttackColliderLayerName);
                lua_animation_behavior.CacheOnDestroy = true;
            }
            return lua_animation_behavior;
		}

        /// <summary>
        /// The transform parameter shadows the component's own transform and is the default parent.
        /// A non-empty node_name looks up a named child instead and falls back to the parameter
        /// when none is found. Only a named node makes parentOffsetY read the parent's local y; for
        /// example, a node at local y 0.8 gives BaseOffset -0.81.
        /// </summary>
        public KLuaAnimationEvent PlayAttackEffectImplement(Transform transform, string effect_path, float offsetX, float offsetY, bool is_child, string node_name)
        {
			GameObject attack_effect_object = KUtil.ParserAndInitAnimation(effect_path);
            KDebugHelp.Assert(attack_effect_object != null, "can't find effect path:{0}", effect_path);
            if (attack_effect_object == null)
            {
                return null;
            }
			Transform parent = null;
			float parentOffsetY = 0f;
			if (node_name != null && node_name.Length >= 1)
			{
				parent = GetChildRecursion(node_name);
				if (parent == null)
				{
					parent = transform;
				}
				parentOffsetY = parent.localPosition.y;
			}
			else
			{
				parent = transform;
			}
			// A non-child effect is only positioned at the parent plus the offset. A child effect
			// is parented with the offset as its local position, and its Rigidbody2D is removed so
			// physics does not move it away from the parent.
			Vector3 postionOffset = new Vector3(offsetX, offsetY, 0f);
            if (false == is_child)
            {
				attack_effect_object.transform.position = parent.position + postionOffset;
            }
            else
            {
				attack_effect_object.transform.parent = parent;
				attack_effect_object.transform.localPosition = Vector3.zero + postionOffset;
				Rigidbody2D body = attack_effect_object.rigidbody2D;
				if (body != null)
				{
					Destroy(body);
				}
            }
			KSortingLayerBehavior sorting = KUtil.GetOrAddComnponent<KSortingLayerBehavior>(attack_effect_object);
			sorting.BaseOffset = -parentOffsetY - 0.01f;
            KUtil.CopyFlip(gameObject, attack_effect_object);

            KLuaAnimationEvent lua_animation_behavior = attack_effect_object.GetComponent<KLuaAnimationEvent>();
            if (null != lua_animation_behavior)
            {
                lua_animation_behavior.ModuleName = "animationEvent";
                lua_animation_behavior.SetOppoBodyColliderLayer(this);
                lua_animation_behavior.SetSelfAndColliderLayer(AttackColliderLayerName);
                lua_animation_behavior.CacheOnDestroy = true;

                // The spawned effect inherits this object's animation speed only when that speed
                // differs from 1.
                if (AnimationSpeed != 1)
                {
                    lua_animation_behavior.SetAnimatorSpeed(AnimationSpeed);
                }
            }
            return lua_animation_behavior;
        }

        //远程物体飞行动画
        public void PlayRemoteEffectImplement(AnimationEvent evt, KProjectile.PathType path_type, out KLuaReferenceBehavior remote_behavior
            , out string explode_effect_path, out string fire_effect_path)
        {
            // Reads "path,speedX,speedY,time[,fireEffect][,explodeEffect]" and then calls the
            // projectile overload with zero return speeds. With fewer than four fields,
            // remote_behavior stays null and both paths stay empty. Non-numeric speed or time
            // fields throw from float.Parse.
            remote_behavior = null;
			explode_effect_path = string.Empty;
			fire_effect_path = string.Empty;
			string[] parameter = evt.stringParameter.Split(',');
            if (parameter.Length < 4)
            {
                return;
            }
            string path = parameter[0];
            float speed_x = float.Parse(parameter[1]);
            float speed_y = float.Parse(parameter[2]);
            float time = float.Parse(parameter[3]);
            if (parameter.Length >= 5)
				fire_effect_path = parameter[4];
            if (parameter.Length >= 6)
				explode_effect_path = parameter[5];

            remote_behavior = PlayRemoteEffectImplement(path_type, evt.intParameter, path,
                                          speed_x, speed_y, time, 0.0f, 0.0f,
                                          explode_effect_path, fire_effect_path);
        }

        /// <summary>
        /// 播放远程飞行效果
        /// </summary>
        public KLuaReferenceBehavior PlayRemoteEffectImplement(KProjectile.PathType path_type, int hit_type, string effect_path, 
									  // 往前飞行 速度
									  float speed_x, float speed_y, 
									  // 往前飞行 持续时间
									  float time,
									  // 返回速度
									  float back_speed_x, float back_speed_y,
									  string explode_effect_path, string fire_effect_path)
        {
            // Builds a projectile: it renames the object to KHitManager.AttackNodeName and ensures
            // it has a KLuaAnimationEvent, adding one with the default hit module if needed. It
            // then places the projectile at this object's "fire" child and configures a
            // KProjectile with this object as sender. The "fire" child must exist, because its
            // transform is read directly. Returns the projectile's Lua behaviour, which the
            // projectile also uses as its hit callback.
            GameObject remote_gameObject = KUtil.ParserAndInitAnimation(effect_path);
            KDebugHelp.Assert(remote_gameObject != null, "can't find remote_gameobject path:{0}", effect_path);
			if (remote_gameObject == null)
			{
				return null;
			}
            remote_gameObject.name = KHitManager.AttackNodeName;
            KLuaAnimationEvent lua_animation_event = remote_gameObject.GetComponent<KLuaAnimationEvent>();
            if (null == lua_animation_event)
            {
                lua_animation_event = KUtil.AddLuaAnimationEventBehavior(remote_gameObject, string.Empty, DefaultHitCallbackModuleName);
            }
            lua_animation_event.SetOppoBodyColliderLayer(this);
            lua_animation_event.CacheOnDestroy = true;

            lua_animation_event.SetSelfAndColliderLayer(AttackColliderLayerName);
            GameObject fire_obj = KUtil.GetChildRecursion(this.gameObject, "fire");
            // The same flip rule as the movement handlers: a flipped sender keeps speed_x, and an
            // unflipped one negates it.
            speed_x = KUtil.IsHorizontalFlip(this.gameObject)? speed_x : -speed_x;

            remote_gameObject.transform.position = fire_obj.transform.position;
            KUtil.CopyFlip(fire_obj, remote_gameObject);
			// The sorting offset is derived from the fire point's local height. For example, a
			// fire child at local y 0.5 gives -0.51, and the optional muzzle effect below uses the
			// same value.
			float baseOffset = -fire_obj.transform.localPosition.y - 0.01f;
			KSortingLayerBehavior sorting = KUtil.GetOrAddComnponent<KSortingLayerBehavior>(remote_gameObject);
			sorting.BaseOffset = baseOffset;
            // The muzzle effect is only positioned and flipped at the fire point. It gets no
            // KLuaAnimationEvent setup, unlike the projectile.
            if (!string.IsNullOrEmpty(fire_effect_path))
            {
                // 播放出火
                GameObject fireObject = KUtil.ParserAndInitAnimation(fire_effect_path);
                KDebugHelp.Assert(fireObject != null, "can't find fire_effect path:{0}", fire_effect_path);
			    if (fireObject != null)
			    {
				    fireObject.transform.position = fire_obj.transform.position;
				    KUtil.CopyFlip(fire_obj, fireObject);
				    sorting = KUtil.GetOrAddComnponent<KSortingLayerBehavior>(fireObject);
				    sorting.BaseOffset = baseOffset;
			    }
            }
            
            KProjectile projectile_move_behavior = KUtil.GetOrAddComnponent<KProjectile>(remote_gameObject);
            projectile_move_behavior.sender = gameObject;
            projectile_move_behavior.senderBehavior = this;
            projectile_move_behavior.pathType = path_type;
			projectile_move_behavior.fireOffset = fire_obj.transform.localPosition;
            projectile_move_behavior.MoveTime = time;
            projectile_move_behavior.SpeedX = speed_x;
            projectile_move_behavior.SpeedY = speed_y;
			projectile_move_behavior.BackSpeedX = back_speed_x;
			projectile_move_behavior.BackSpeedY = back_speed_y;
            projectile_move_behavior.attackHitType = hit_type;
            projectile_move_behavior.hitCallbackModule = lua_animation_event;
            projectile_move_behavior.hitEffectPath = explode_effect_path;

            return lua_animation_event;
        }

        //召唤一个特效，并与目标相连
        protected virtual void OnAnimationPlayEffectConnectToTarget(AnimationEvent evt)
        {
            // Needs the Lua target callback and five fields:
            // "castEffect,duration,sceneEffect,targetEffect,areaEffect". Without either it returns
            // before loading anything. All four effects are loaded, sorted and configured before
            // Lua is asked for a target.
            if (mOnGetTargetPlayEffectConnectFunc == null)
                return;
            string[] parameter = evt.stringParameter.Split(',');
            if (parameter.Length < 5)
            {
                return;
            }
            string cast_effect_path = parameter[0];
            float duration = float.Parse(parameter[1]);
            string scene_attack_effect_path = parameter[2];
            string target_attack_effect_path = parameter[3];
            string target_area_effect_path = parameter[4];

            //基础特效采用懒加载，在显示特效的时候再将其从ResourcePool中读取出来
            GameObject cast_effect_go = KUtil.ParserAndInitAnimation(cast_effect_path);
            GameObject scene_attack_effect_go = KUtil.ParserAndInitAnimation(target_attack_effect_path);
            GameObject target_attack_effect_go = KUtil.ParserAndInitAnimation(scene_attack_effect_path);
            GameObject target_area_effect_go = KUtil.ParserAndInitAnimation(target_area_effect_path);
            KUtil.GetOrAddComnponent<KSortingLayerBehavior>(scene_attack_effect_go).BaseOffset = -0.01f;
            KUtil.GetOrAddComnponent<KSortingLayerBehavior>(target_attack_effect_go).BaseOffset = -0.01f;
            KUtil.GetOrAddComnponent<KSortingLayerBehavior>(cast_effect_go).BaseOffset = -0.01f;
            KUtil.GetOrAddComnponent<KSortingLayerBehavior>(target_area_effect_go).BaseOffset = -0.01f;

            KLuaAnimationEvent cast_animation_behavior = cast_effect_go.GetComponent<KLuaAnimationEvent>();
            if (null != cast_animation_behavior)
            {
                cast_animation_behavior.ModuleName = "animationEvent";
                cast_animation_behavior.SetOppoBodyColliderLayer(this);
                cast_animation_behavior.SetSelfAndColliderLayer(AttackColliderLayerName);
                cast_animation_behavior.CacheOnDestroy = true;
            }

            KLuaAnimationEvent target_animation_behavior = scene_attack_effect_go.GetComponent<KLuaAnimationEvent>();
            if (null != target_animation_behavior)
            {
                target_animation_behavior.ModuleName = "animationEvent";
                target_animation_behavior.SetOppoBodyColliderLayer(this);
                target_animation_behavior.SetSelfAndColliderLayer(AttackColliderLayerName);
                target_animation_behavior.CacheOnDestroy = true;
            }

            KLuaAnimationEvent scene_animation_behavior = target_attack_effect_go.GetComponent<KLuaAnimationEvent>();
            if (null != scene_animation_behavior)
            {
                scene_animation_behavior.ModuleName = "animationEvent";
                scene_animation_behavior.SetOppoBodyColliderLayer(this);
                scene_animation_behavior.SetSelfAndColliderLayer(AttackColliderLayerName);
                scene_animation_behavior.CacheOnDestroy = true;
            }

            KLuaAnimationEvent area_animation_behavior = target_area_effect_go.GetComponent<KLuaAnimationEvent>();
            if (null != area_animation_behavior)
            {
                area_animation_behavior.ModuleName = "animationEvent";
                area_animation_behavior.SetOppoBodyColliderLayer(this);
                area_animation_behavior.SetSelfAndColliderLayer(AttackColliderLayerName);
                area_animation_behavior.CacheOnDestroy = true;
            }

            // This effect starts hidden; KConnectEffectComponent receives it later through
            // SetAttackEffect.
            scene_attack_effect_go.SetActive(false);


            target_area_effect_go.transform.position = this.transform.position;
            // Lua receives the three behaviours configured above, any of which is null if its
            // object has no KLuaAnimationEvent, plus the event itself. It must return the target
            // GameObject, or null when there is none.
            GameObject target_object = (GameObject)KLuaFunc.CallReturn(mOnGetTargetPlayEffectConnectFunc, mModule, cast_animation_behavior, scene_animation_behavior, target_animation_behavior, evt);
            if (target_object != null)
            {
                #region 伪造移动
                scene_attack_effect_go.transform.position = target_object.transform.position;
                target_attack_effect_go.transform.position = target_object.transform.position;
                KConnectEffectComponent connect_c = (KConnectEffectComponent)cast_effect_go.AddComponent("KConnectEffectComponent");
                // 设置连接的两个物体
                connect_c.SetConnectTargets(this.gameObject, target_object);
                // 设置连接的末端特效的消失时间
                connect_c.SetLifeTime(duration);
                // 设置攻击区界面特效
                connect_c.SetAttackEffect(target_attack_effect_go, scene_attack_effect_go);
                // 设置区域攻击特效
                connect_c.SetTargetAreaEffect(target_area_effect_go);
                #endregion
            }
            else
            {
                // With no target, all four preloaded effects are returned to the pool rather than
                // left in the scene.
                KResourcePool.ReturnGameObject(cast_effect_go);
                KResourcePool.ReturnGameObject(target_attack_effect_go);
                KResourcePool.ReturnGameObject(scene_attack_effect_go);
                KResourcePool.ReturnGameObject(target_area_effect_go);
            }
        }

        /// <summary>
        /// Plays the hit effect at this object's current x and y.
        /// </summary>
        public void PlayHitEffect(string path)
        {
            Vector3 player_pos = transform.position;
            KUtil.PlayHitEffectImplement(gameObject, player_pos.x, player_pos.y, path);
        }

        /// <summary>
        /// Type 1 shows green text rising 1.5 units from the object. Type 2 shows red text falling
        /// from 1.5 above it down to it. Type 3 shows white text that drifts left twice. For
        /// example, an origin of (2, 1) with type 3 gives the points (2, 2.5), (1.5, 2.5) and (1,
        /// 2.2) over 0.4, 0.4 and 0.2 s. Any other type clears the lists and shows nothing.
        /// </summary>
        public void PlayBuffTxt(string c, int type)
        {
            if (transform == null)
                return;
            float sx;
            float sy = 0.0f, fy2 = 1.5f, ey2 = 1.5f;
            if (hub == null)
            {
                hub = GameObject.Find("UI Camera").GetComponent<KHUDText>();
            }
            Vector3 origin = transform.position;
            sx = origin.x;

            txt_time.Clear();
            txt_pos.Clear();
            switch (type)
            {
                case 1://up
                    sy = origin.y; ey2 = origin.y + 1.5f;
                    txt_time.Add(0.5f); txt_time.Add(1.0f);
                    txt_pos.Add(new Vector3(sx, sy, 0f));
                    txt_pos.Add(new Vector3(sx, ey2, 0f));
                    hub._AddWorldItem(c + "o", Color.green, txt_time, txt_pos, KHUDText.HUD_Scale_Type.Default);
                    break;
                case 2://down
                    fy2 = origin.y + 1.5f; ey2 = origin.y;
                    txt_time.Add(0.5f); txt_time.Add(1.0f);
                    txt_pos.Add(new Vector3(sx, fy2, 0f));
                    txt_pos.Add(new Vector3(sx, ey2, 0f));
                    hub._AddWorldItem(c + "p", Color.red, txt_time, txt_pos, KHUDText.HUD_Scale_Type.Default);
                    break;
                case 3:
                    float move_x = sx;
                    move_x -= 0.5f; fy2 += origin.y;
                    txt_time.Add(0.4f); txt_time.Add(0.4f); txt_time.Add(0.2f);
                    txt_pos.Add(new Vector3(sx, fy2, 0f));
                    txt_pos.Add(new Vector3(move_x, fy2, 0f));
                    move_x -= 0.5f;fy2 -= 0.3f;
                    txt_pos.Add(new Vector3(move_x, fy2, 0f));
                    hub._AddWorldItem(c, Color.white, txt_time, txt_pos, KHUDText.HUD_Scale_Type.Default);
                    break;
            }
        }

        //播放伤害特效
        public void PlayHurtTxt_(KHUDText hub, int attack_result, int hurt, float start_y, int attack_type = 0, int target_type = 0)
        {
            // The hub parameter shadows the field. X comes from this object, but the height comes
            // only from start_y. Result 1 shows one label 0.4 above start_y. Result 2 shows two
            // big labels, the number 0.1 lower, and shakes. Result 3 shows green text rising 1
            // unit.
            if (transform == null)
                return;
            Vector3 target_pos = transform.position;
            float sx = target_pos.x;
            //小跳后的动态
            float sy = start_y;
            float mid_y = sy + 1f;
            txt_time.Clear();
            txt_pos.Clear();
            switch (attack_result)
            {
                case 1://閃避
                    sy += 0.4f;
                    txt_time.Add(1.0f);
                    txt_pos.Add(new Vector3(sx, sy, 0f));
                    hub._AddWorldItem("S", Color.white, txt_time, txt_pos, KHUDText.HUD_Scale_Type.Default);
                    break;
                case 2://暴击
                    sy += 0.4f;
                    txt_time.Add(1.0f);
                    txt_pos.Add(new Vector3(sx, sy, 0f));
                    hub._AddWorldItem("EB",Color.white, txt_time, txt_pos, KHUDText.HUD_Scale_Type.Big);
                    txt_pos[0] = new Vector3(sx, sy - 0.1f, 0f);
                    hub._AddWorldItem("\n" + hurt.ToString(),new Color(1.0f, 0.4f, 0.047f), txt_time, txt_pos, KHUDText.HUD_Scale_Type.Big);
                    Shake(0.1f);
                    break;
                case 3://治愈
                    txt_time.Add(0.3f); txt_time.Add(0.5f);
                    txt_pos.Add(new Vector3(sx, sy, 0f));
                    txt_pos.Add(new Vector3(sx, mid_y, 0f));
                    hub._AddWorldItem(hurt.ToString(), Color.green, txt_time, txt_pos, KHUDText.HUD_Scale_Type.Default);
                    break;
                default:
                    // Other results show nothing unless hurt is positive. target_type 1 takes
                    // precedence and makes the text red; otherwise attack_type 2 makes it small
                    // and yellow. For example, start_y 2 gives the keyframe heights 2, 2.4, 2.4
                    // and 3.
                    if (hurt > 0)
                    {
                        Color color = Color.white;
                        KHUDText.HUD_Scale_Type scale_type = KHUDText.HUD_Scale_Type.Default;
                        if (target_type == 1)
                        {
                            color = Color.red;
                        }
                        else if (attack_type == 2)
                        {
                            color = Color.yellow;
                            scale_type = KHUDText.HUD_Scale_Type.Small;
                        }
                        txt_time.Add(0.01f); txt_time.Add(0.15f); txt_time.Add(0.2f); txt_time.Add(0.4f);
                        txt_pos.Add(new Vector3(sx, sy, 0f));
                        txt_pos.Add(new Vector3(sx, mid_y - 0.6f, 0f));
                        txt_pos.Add(new Vector3(sx, mid_y - 0.6f, 0f));
                        txt_pos.Add(new Vector3(sx, mid_y, 0f));
                        hub._AddWorldItem(hurt.ToString(), color,
                            txt_time, txt_pos, scale_type);
                    }
                    break;
            }

            return;
        }

        public void PlayHurtTxts(LuaTable infos, int count)
        {
            // The Lua array is 1-based, hence index + 1. The entries are staggered 0.05 s apart,
            // so the first plays at 0 s and the third at 0.1 s. The outer table is disposed
            // immediately after the coroutines start; each entry is disposed later in
            // DoPlayHurtTxt.
            for (int index = 0; index < count; index++)
            {
                StartCoroutine(_HubWaitSeconds(index * 0.05f, (LuaTable)infos[index + 1]));
            }
            infos.Dispose();
        }

        /// <summary>
        /// Waits the stagger delay, then plays one entry through PlayHurtTxt.
        /// </summary>
        IEnumerator _HubWaitSeconds(float sec, LuaTable info)
        {
            yield return new WaitForSeconds(sec);
            PlayHurtTxt(info);
        }

        /// <summary>
        /// Finds the HUD on first use, because DoPlayHurtTxt passes the field on without checking
        /// it.
        /// </summary>
        public void PlayHurtTxt(LuaTable info, float offset_start_y = 0.0f)
        {
			if (hub == null)
			{
				hub = GameObject.Find("UI Camera").GetComponent<KHUDText>();
			}
            DoPlayHurtTxt(info, offset_start_y);
        }

        /// <summary>
        /// Reads the fields through KUtil converters, adds the caller's offset to start_y, and
        /// disposes info after use, so the caller must not use the table afterwards.
        /// </summary>
        void DoPlayHurtTxt(LuaTable info, float offset_start_y = 0.0f)
        {
            int attack_result = KUtil.Obj2Int(info["attack_result"]);
            int hurt = KUtil.Obj2Int(info["hurt"]);
            int attack_type = KUtil.Obj2Int(info["attack_type"]);
            int target_type = KUtil.Obj2Int(info["target_type"]);
            float start_y = (offset_start_y + KUtil.Obj2Float(info["start_y"]));
            PlayHurtTxt_(hub, attack_result, hurt, start_y, attack_type, target_type);
            info.Dispose();
        }

        // 吸收攻击接口
        protected virtual void OnAnimationCatch(AnimationEvent evt)
        {
            // Needs a child named "catch". Each collider it overlaps on the opposing body layers
            // is traced up to its Lua behaviour, which is told it was caught, with the float
            // parameter and CatchType.SUCK.
            GameObject effect_act = KUtil.GetChildRecursion(gameObject, "catch");
            if (null == effect_act)
            {
                return;
            }
            Collider2D[] colliders = KHitManager.CatchColliders(effect_act, OppoBodyColliderLayers);

            if (null == colliders)
            {
                return;
            }
            int count = colliders.Length;
            for (int i = 0; i < count; ++i)
            {
                Collider2D c = colliders[i];
                KLuaReferenceBehavior lua_behavior = KUtil.GetLuaReferenceRecursionUp(c.gameObject, HitCallbackModuleName);
                lua_behavior.OnCatched(effect_act, mModule, evt.floatParameter, CatchType.SUCK);
            }
        }

        // 冻结屏幕内敌人
        protected virtual void OnAnimationFrozenEnemyInScreen(AnimationEvent evt)
        {
            // 停顿的时间
            string[] param = evt.stringParameter.Split(',');
            // The format is "time[,effect]". The effect is loaded only when there are exactly two
            // fields, so Lua receives a null GameObject otherwise.
            float last_time = float.Parse(param[0]);

            GameObject sub_go = null;
            if (param.Length == 2)
            {
                sub_go = KUtil.ParserAndInitAnimation(param[1]);
            }

            if (null != mOnFrozenEnemyInScreenFunc)
            {
                KLuaFunc.Call(mOnFrozenEnemyInScreenFunc, mModule, last_time, sub_go);
            }
        }

        protected virtual void OnAnimationFlashScreen(AnimationEvent evt)
        {
            // The whole string parameter is the effect path. If loading fails, Lua is not called.
            GameObject go = KUtil.ParserAndInitAnimation(evt.stringParameter);
            if (null == go)
            {
                return;
            }

            if (null != mOnAnimationFlashScreenFunc)
            {
                KLuaFunc.Call(mOnAnimationFlashScreenFunc, mModule, go);
            }
        }

        /// <summary>
        /// Parses the same format as OnAnimationPlayMutiAttackEffect, but skips the map raycast
        /// correction. Each spawned effect goes to its own Lua callback, which receives the event's
        /// int and float parameters.
        /// </summary>
        protected virtual void OnAnimationPlaySafeEffect(AnimationEvent evt)
        {
            string effect_path = null;
            int count = 0;
            float leftTopX = 0.0f;
            float leftTopY = 0.0f;
            float rightBottomX = 0.0f;
            float rightBottomY = 0.0f;

            bool is_child = false;
			string nodeName = null;
			ParserPlayMutiAttackEffect(evt, out effect_path, out count, out leftTopX, out leftTopY, out rightBottomX, out rightBottomY, out is_child, out nodeName);


            // 取得方向
            float dir = (false == KUtil.IsHorizontalFlip(transform)) ? 1.0f : -1.0f;

            for (int i = 0; i < count; ++i)
            {
                // x 取随机值
                float offsetX = UnityEngine.Random.Range(leftTopX, rightBottomX);
                // y 取随机值
                float offsetY = UnityEngine.Random.Range(rightBottomY, leftTopY);

                offsetX = offsetX * dir;

                KLuaAnimationEvent attack_effect = PlayAttackEffectImplement(transform, effect_path, offsetX, offsetY, is_child,nodeName);
                if (attack_effect != null && null != mOnPlaySafeEffectFunc)
                {
                    KLuaFunc.Call(mOnPlaySafeEffectFunc, mModule, attack_effect, evt.intParameter, evt.floatParameter);
                }
            }
        }

		/// <summary>
		/// The base teardown runs first, then every cached Lua function that was resolved is
		/// disposed.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			if (mOnRemoteAttackFireFunc != null)
			{
				mOnRemoteAttackFireFunc.Dispose();
			}
			if (mOnAnimatioPlayAttackEffectFunc != null)
			{
				mOnAnimatioPlayAttackEffectFunc.Dispose();
			}
			if (mOnEndDestroyFunc != null)
			{
				mOnEndDestroyFunc.Dispose();
			}
			if (mOnSetEnableControlMoveFunc != null)
			{
				mOnSetEnableControlMoveFunc.Dispose();
			}
			if (mOnFrozenEnemyInScreenFunc != null)
			{
				mOnFrozenEnemyInScreenFunc.Dispose();
			}
            if (mOnRemoteCrossAttackFunc != null)
            {
                mOnRemoteCrossAttackFunc.Dispose();
            }
            if (mOnShurikenAttackFunc != null)
            {
                mOnShurikenAttackFunc.Dispose();
            }
            if (mOnAnimationSetTankModeFunc != null)
            {
                mOnAnimationSetTankModeFunc.Dispose();
            }
            if (mOnAnimationFlashScreenFunc != null)
            {
                mOnAnimationFlashScreenFunc.Dispose();
            }
            if (mCustomEventFunc != null)
            {
                mCustomEventFunc.Dispose();
            }
            if (mOnGetTargetPlayEffectConnectFunc != null)
            {
                mOnGetTargetPlayEffectConnectFunc.Dispose();
            }
            if (mOnPlaySafeEffectFunc != null)
            {
                mOnPlaySafeEffectFunc.Dispose();
            }
		}
	}
}
