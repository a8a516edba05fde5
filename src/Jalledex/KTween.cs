/*
 * Gives Lua callers a static front end to the Go tweening library: callers name a property and
 * pass a target value. The Begin and Chain overloads fill in defaults and turn Lua callbacks into
 * Go handlers before reaching Begin_ or Chain_. ConfigValue maps the property name onto a Go tween
 * property and picks the object that is actually animated: the object itself, its transform, its
 * UIRect or its Rigidbody2D. A tween or chain that is played is recorded on a KTweenAutoDestroy
 * component so it is torn down with its GameObject. Sprite color fades skip Go and are driven by a
 * KTweenSpriteColor component instead.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LuaInterface;

namespace Jalledex
{
    public class KTween
    {
        // Default Loop & Ease Type
        public const int DefaultLoop = 0;
        /// <summary>
        /// Both defaults are 0, so by default tweens loop from the beginning and use the Linear
        /// ease.
        /// </summary>
        public const int DefaultEase = 0;

        // Loop Type
        public const int LoopNone = -1;
        /// <summary>
        /// NewConfig and Chain_ cast these codes straight to Go's loop enum, so each must equal the
        /// matching enum member. KTweenSpriteColor reads them directly: LoopNone (-1) plays once
        /// and then fires the callback.
        /// </summary>
        public const int LoopFromBegin = 0;
        public const int LoopPingPong = 1;

        // Ease Type
        public const int Linear = 0;
        /// <summary>
        /// NewConfig casts these codes straight to Go's ease enum without checking, so this
        /// numbering must follow that enum's order.
        /// </summary>
        public const int SineIn = 1;
        public const int SineOut = 2;
        public const int SineInOut = 3;
        public const int QuadIn = 4;
        public const int QuadOut = 5;
        public const int QuadInOut = 6;
        public const int CubicIn = 7;
        public const int CubicOut = 8;
        public const int CubicInOut = 9;
        public const int QuartIn = 10;
        public const int QuartOut = 11;
        public const int QuartInOut = 12;
        public const int QuintIn = 13;
        public const int QuintOut = 14;
        public const int QuintInOut = 15;
        public const int ExpoIn = 16;
        public const int ExpoOut = 17;
        public const int ExpoInOut = 18;
        public const int CircIn = 19;
        public const int CircOut = 20;
        public const int CircInOut = 21;
        public const int ElasticIn = 22;
        public const int ElasticOut = 23;
        public const int ElasticInOut = 24;
        public const int Punch = 25;
        public const int BackIn = 26;
        public const int BackOut = 27;
        public const int BackInOut = 28;
        public const int BounceIn = 29;
        public const int BounceOut = 30;
        public const int BounceInOut = 31;

        // Prop Type
        public const string Position = "Position";
        /// <summary>
        /// ConfigValue matches these names by exact string comparison. Any other string is treated
        /// as the name of a property on the target object itself.
        /// </summary>
        public const string LocalPosition = "LocalPosition";
        public const string Scale = "Scale";
        public const string Rotation = "Rotation";
        public const string LocalRotation = "LocalRotation";
        public const string UIAlpha = "UIAlpha";
        public const string RigidBody2DVel = "RigidBody2DVel";
        
        /// <summary>
        /// Every member is static, so an instance carries no state.
        /// </summary>
        public KTween()
        {
            
        }
        
        /// <summary>
        /// Builds the config for one tween. times is the iteration count passed to setIterations
        /// together with the loop type, and the integer loop and ease codes are cast to Go's enums
        /// unchecked.
        /// </summary>
        public static GoTweenConfig NewConfig(float delay, int times, int loopType, int easeType)
        {
            return (new GoTweenConfig()
                .setDelay(delay)
                .setIterations(times, (GoLoopType)loopType)
                .setEaseType((GoEaseType)easeType));
        }

        /// <summary>
        /// ConfigValue often makes a tween's target a component of the GameObject rather than the
        /// GameObject itself, so the object passed here must be the one the tween was actually
        /// created on.
        /// </summary>
        public static void DestroyTweensWithTarget(object target)
        {
            Go.killAllTweensWithTarget(target);
        }

        /// <summary>
        /// Adds one tween property for propType to config and, through the out parameter, chooses
        /// the object Go will animate. Named property types are checked first and require obj to be
        /// a GameObject. Any other propType is used as a property name on obj, and the kind of
        /// property is picked from value's runtime type. Example: (go, "Scale", Vector3.one) tweens
        /// go.transform's scale, while (mat, "_Cutoff", 0.5f) on a Material takes the
        /// MaterialFloatTweenProperty branch.
        /// </summary>
        static GoTweenConfig ConfigValue(object obj,
                                         GoTweenConfig config, 
                                         string propType, 
                                         object value,
                                         out object target,
                                         bool relative = false)
        {
            // The default target is obj itself; the named branches below replace it.
            target = obj;
            if (propType == Scale)
            {
                // Properties based on the transform animate the GameObject's transform, so the out
                // target differs from obj.
                target = ((GameObject)obj).transform;
                return config.scale((Vector3)value, relative);
            }

            if (propType == Position)
            {
                target = ((GameObject)obj).transform;
                return config.position((Vector3)value, relative);
            }

            if (propType == LocalPosition)
            {
                target = ((GameObject)obj).transform;
                return config.localPosition((Vector3)value, relative);
            }

            if (propType == Rotation)
            {
                target = ((GameObject)obj).transform;
                // Rotation is tweened as Euler angles, in world space here and in local space in
                // the next branch.
                return config.eulerAngles((Vector3)value, relative);
            }

            if (propType == LocalRotation)
            {
                target = ((GameObject)obj).transform;
                return config.localEulerAngles((Vector3)value, relative);
            }

            if (propType == UIAlpha)
            {
                // Alpha is tweened through the 'alpha' member of the UIRect component. If the
                // object has no UIRect, GetComponent returns null and the target is null.
                target = ((GameObject)obj).GetComponent<UIRect>();
                return config.floatProp("alpha", KUtil.Obj2Float(value), relative);
            }

            if (propType == RigidBody2DVel)
            {
                // The tween drives the velocity of the Rigidbody2D reached through the rigidbody2D
                // accessor.
                target = ((GameObject)obj).rigidbody2D;
                return config.vector2Prop("velocity", (Vector2)value, relative);
            }
           

            // On this path value must be non-null, because GetType is called on it. Both double
            // and float are accepted and converted with KUtil.Obj2Float.
            if (typeof(double) == value.GetType() ||
                typeof(float) == value.GetType())
            {


                // A Material needs the custom property below, which reads and writes the shader
                // value by name through Material.GetFloat and Material.SetFloat.
                if (target.GetType() == typeof(Material))
                {
                    return config.addTweenProperty(new MaterialFloatTweenProperty(propType, KUtil.Obj2Float(value), relative));
                }

                return config.floatProp(propType, KUtil.Obj2Float(value), relative);
            }

            if (typeof(Vector2) == value.GetType())
                return config.vector2Prop(propType, (Vector2)value, relative);

            if (typeof(Vector3) == value.GetType())
                return config.vector3Prop(propType, (Vector3)value, relative);

            if (typeof(Vector4) == value.GetType())
                return config.vector4Prop(propType, (Vector4)value, relative);

            // An unsupported value type logs an error, and config comes back without a property
            // added for this call.
            KDebugHelp.PrintError("unknown prop:{0} to tween with type:{1}", propType, value.GetType());
            return config;
        }

        /// <summary>
        /// Core single-tween starter, used by every Begin overload and, with play set to false, by
        /// Chain_. A null obj runs both handlers at once with null and returns null, so Lua callers
        /// still get their completion and cleanup. Otherwise it builds the config and creates the
        /// tween on the target ConfigValue chose. It then attaches the handlers and marks the tween
        /// for removal on completion. When play is true, it records the tween on the GameObject's
        /// KTweenAutoDestroy and plays it.
        /// </summary>
        public static GoTween Begin_(object obj,
                                     string propType,
                                     float duration, 
                                     object value, 
                                     System.Action<AbstractGoTween> callback = null,
                                     float delay = 0,
                                     int times = 1,
                                     int loopType = DefaultLoop,
                                     int easeType = DefaultEase,
                                     bool relative = false,
                                     bool play = true,
                                     System.Action<AbstractGoTween> onRemoved = null)
        {

            if (obj == null)
            {
                if (callback != null)
                    callback(null);

                if (onRemoved != null)
                    onRemoved(null);
                return null;
            }

            object target;
            var config = ConfigValue(obj,
                                     NewConfig(delay, times, loopType, easeType),
                                     propType,
                                     value,
                                     out target,
                                     relative);

            GoTween tween = Go.to(target, duration, config);
            
            if (callback != null)
                tween.setOnCompleteHandler(callback);

            if (onRemoved != null)
                tween.setOnRemovedHandler(onRemoved);

            tween.autoRemoveOnComplete = true;

            if (play)
            {
                // Only a GameObject gets auto-destroy tracking. The component holds a single tween
                // field, so a later Begin_ on the same object replaces the stored reference, and
                // only the newest tween is destroyed with the object.
                var gobj = obj as GameObject;
                if (gobj != null)
                {
                    var cmp = KUtil.GetOrAddComnponent<KTweenAutoDestroy>(gobj);
                    cmp.tween = tween;
                }

                // When play is false the tween is returned unplayed and untracked, so Chain_ can
                // append it to a chain.
                tween.play();
            }
            return tween;
        }

        /// <summary>
        /// Wraps the Lua callback in two handlers: completion calls the Lua function, and removal
        /// disposes it, releasing the LuaFunction reference. Both lambdas are passed even when
        /// callback is null; they then do nothing. With a null obj, Begin_ runs both at once, so
        /// the callback is called and disposed before null is returned.
        /// </summary>
        public static GoTween Begin(object obj,
                                    string propType,
                                    float duration,
                                    object value,
                                    LuaFunction callback,
                                    float delay,
                                    int times,
                                    int loopType,
                                    int easeType,
                                    bool relative)
        {

            var tween = Begin_(obj, propType, duration, value, (t) => {
                if (callback != null)
                    KLuaFunc.Call(callback);
            }, delay, times, loopType, easeType, relative, true, (t) => {
                if (callback != null)
                    callback.Dispose();
            });

            return tween;
        }

        /// <summary>
        /// Plays once with the default loop and ease and a non-relative value.
        /// </summary>
        public static GoTween Begin(object obj,
                                    string propType,
                                    float duration,
                                    object value,
                                    LuaFunction callback,
                                    float delay)
        {
            return Begin(obj,
                         propType,
                         duration,
                         value,
                         callback,
                         delay,
                         1, 
                         DefaultLoop, 
                         DefaultEase, 
                         false);
        }

        /// <summary>
        /// Same as above but with no callback and no delay.
        /// </summary>
        public static GoTween Begin(object obj,
                                    string propType,
                                    float duration,
                                    object value)
        {
            return Begin(obj,
                         propType,
                         duration,
                         value,
                         null, 
                         0, 
                         1, 
                         DefaultLoop, 
                         DefaultEase, 
                         false);
        }

        /// <summary>
        /// Lets Lua pass a Vector2 as two numbers. The boxed Vector2 sends an unnamed propType down
        /// ConfigValue's vector2Prop branch, and RigidBody2DVel also expects a Vector2.
        /// </summary>
        public static GoTween Begin2f(object obj,
                                      string propType,
                                      float duration, 
                                      float x,
                                      float y,
                                      LuaFunction callback,
                                      float delay,
                                      int times,
                                      int loopType,
                                      int easeType,
                                      bool relative)
        {
            return Begin(obj,
                         propType, 
                         duration, 
                         new Vector2(x, y),
                         callback, 
                         delay, 
                         times,
                         loopType, 
                         easeType, 
                         relative);
        }

        /// <summary>
        /// Vector2 form with only a callback and delay; plays once with the defaults.
        /// </summary>
        public static GoTween Begin2f(object obj,
                                      string propType,
                                      float duration, 
                                      float x,
                                      float y,
                                      LuaFunction callback,
                                      float delay)
        {
            return Begin(obj,
                         propType, 
                         duration, 
                         new Vector2(x, y),
                         callback, 
                         delay);
        }

        /// <summary>
        /// Vector2 form with no callback or delay.
        /// </summary>
        public static GoTween Begin2f(object obj,
                                      string propType,
                                      float duration, 
                                      float x,
                                      float y)
        {
            return Begin(obj,
                         propType, 
                         duration, 
                         new Vector2(x, y));
        }

        /// <summary>
        /// Vector3 form. The transform-based named properties unbox their value as a Vector3, and
        /// unnamed properties take ConfigValue's vector3Prop branch.
        /// </summary>
        public static GoTween Begin3f(object obj,
                                      string propType,
                                      float duration, 
                                      float x,
                                      float y,
                                      float z,
                                      LuaFunction callback,
                                      float delay,
                                      int times,
                                      int loopType,
                                      int easeType,
                                      bool relative)
        {
            return Begin(obj,
                         propType, 
                         duration, 
                         new Vector3(x, y, z),
                         callback, 
                         delay, 
                         times,
                         loopType, 
                         easeType, 
                         relative);
        }

        /// <summary>
        /// Vector3 form with only a callback and delay; plays once with the defaults.
        /// </summary>
        public static GoTween Begin3f(object obj,
                                      string propType,
                                      float duration, 
                                      float x,
                                      float y,
                                      float z,
                                      LuaFunction callback,
                                      float delay)
        {
            return Begin(obj,
                         propType, 
                         duration, 
                         new Vector3(x, y, z),
                         callback, 
                         delay);
        }

        /// <summary>
        /// Vector3 form with no callback or delay.
        /// </summary>
        public static GoTween Begin3f(object obj,
                                      string propType,
                                      float duration, 
                                      float x,
                                      float y,
                                      float z)
        {
            return Begin(obj,
                         propType, 
                         duration, 
                         new Vector3(x, y, z));
        }

        /// <summary>
        /// Builds a GoTweenChain that plays one tween per (duration, value) pair in list order.
        /// Begin_ creates each step with play false, one iteration, LoopNone, and the shared delay,
        /// ease and relative flag. Repetition comes from the chain's own iteration count and loop
        /// type, not from the steps. Example: durations [0.5, 1] with values [A, B] make a step to
        /// A lasting 0.5 and then a step to B lasting 1, and each step's config also carries delay.
        /// </summary>
        public static GoTweenChain Chain_<T>(object obj,
                                     string propType,
                                     List<float> durationList, 
                                     List<T> valueList,
                                     System.Action<AbstractGoTween> callback = null,
                                     float delay = 0,
                                     int times = 1,
                                     int loopType = DefaultLoop,
                                     int easeType = DefaultEase,
                                     bool relative = false,
                                     System.Action<AbstractGoTween> onRemoved = null)
        {
            if (obj == null || durationList == null || valueList == null)
            {
                if (callback != null)
                    callback(null);

                if (onRemoved != null)
                    onRemoved(null);
                return null;
            }
            
            // A length mismatch runs both handlers too.
            if (durationList.Count != valueList.Count)
            {
                if (callback != null)
                    callback(null);

                if (onRemoved != null)
                    onRemoved(null);
                return null;
            }

            // This config belongs to the chain, so times and loopType apply to the whole sequence.
            GoTweenCollectionConfig config = new GoTweenCollectionConfig();
            config.setIterations(times);
            config.loopType = (GoLoopType)loopType;
            
            GoTweenChain tween = new GoTweenChain(config);
            tween.autoRemoveOnComplete = true;
            
            // The handlers go on the chain, not on its steps, so the callback fires once for the
            // whole sequence.
            if (callback != null)
                tween.setOnCompleteHandler(callback);

            if (onRemoved != null)
                tween.setOnRemovedHandler(onRemoved);

            for (int index = 0; index < durationList.Count; index ++)
            {
                // Steps are neither played nor tracked one by one; the chain drives their
                // playback.
                GoTween item = Begin_(obj, 
                                      propType, 
                                      durationList[index],
                                      valueList[index],
                                      null, 
                                      delay, 
                                      1,
                                      LoopNone, 
                                      easeType, 
                                      relative,
                                      false);

                tween.append(item);
            }
            
            // The chain is stored in its own field on KTweenAutoDestroy, so a single tween stored
            // earlier on the same object stays tracked.
            GameObject go = obj as GameObject;
            if (go != null)
            {
                var cmp = KUtil.GetOrAddComnponent<KTweenAutoDestroy>(go);
                cmp.chain = tween;
            }

            // Unlike Begin_, a chain has no play flag and always starts at once.
            tween.play();
            return tween;
        }

        /// <summary>
        /// Converts the Lua tables to lists with KUtil helpers: floats for the durations and plain
        /// objects for the values, so each value's own runtime type drives ConfigValue. The Lua
        /// callback is wrapped as in Begin: called on completion and disposed on removal, or both
        /// at once if Chain_ rejects its input.
        /// </summary>
        public static GoTweenChain Chain(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values,
                                 LuaFunction callback,
                                 float delay,
                                 int times,
                                 int loopType,
                                 int easeType,
                                 bool relative)
        {
            var durationList = KUtil.Table2Listf(durations);
            var valueList = KUtil.Table2List(values);

            return Chain_(obj, propType, durationList, valueList, (t) => {
                if (callback != null)
                    KLuaFunc.Call(callback);
            }, delay, times, loopType, easeType, relative, (t) => {
                if (callback != null)
                    callback.Dispose();
            });

        }

        /// <summary>
        /// Chain with defaults: no delay, one iteration, the default loop and ease, and
        /// non-relative.
        /// </summary>
        public static GoTweenChain Chain(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values,
                                 LuaFunction callback)
        {
            return Chain(obj, propType, durations, values, callback, 0, 1, DefaultLoop, DefaultEase, false);
        }

        /// <summary>
        /// Chain with no callback and the same defaults.
        /// </summary>
        public static GoTweenChain Chain(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values)
        {
            return Chain(obj, propType, durations, values, null, 0, 1, DefaultLoop, DefaultEase, false);
        }


        /// <summary>
        /// Same as Chain except that the values are converted with KUtil.Table2List2f.
        /// </summary>
        public static GoTweenChain Chain2f(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values,
                                 LuaFunction callback,
                                 float delay,
                                 int times,
                                 int loopType,
                                 int easeType,
                                 bool relative)
        {
            var durationList = KUtil.Table2Listf(durations);
            var valueList = KUtil.Table2List2f(values);
            
            return Chain_(obj, propType, durationList, valueList, (t) => {
                if (callback != null)
                    KLuaFunc.Call(callback);
            }, delay, times, loopType, easeType, relative, (t) => {
                if (callback != null)
                    callback.Dispose();
            });
        }

        /// <summary>
        /// Chain2f with defaults: no delay, one iteration, the default loop and ease, and
        /// non-relative.
        /// </summary>
        public static GoTweenChain Chain2f(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values,
                                 LuaFunction callback)
        {
            return Chain2f(obj, propType, durations, values, callback, 0, 1, DefaultLoop, DefaultEase, false);
        }

        /// <summary>
        /// Chain2f with no callback.
        /// </summary>
        public static GoTweenChain Chain2f(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values)
        {
            return Chain2f(obj, propType, durations, values, null, 0, 1, DefaultLoop, DefaultEase, false);
        }

        /// <summary>
        /// Same as Chain except that the values are converted with KUtil.Table2List3f.
        /// </summary>
        public static GoTweenChain Chain3f(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values,
                                 LuaFunction callback,
                                 float delay,
                                 int times,
                                 int loopType,
                                 int easeType,
                                 bool relative)
        {
            var durationList = KUtil.Table2Listf(durations);
            var valueList = KUtil.Table2List3f(values);
            return Chain_(obj, propType, durationList, valueList, (t) => {
                if (callback != null)
                    KLuaFunc.Call(callback);
            }, delay, times, loopType, easeType, relative, (t) => {
                if (callback != null)
                    callback.Dispose();
            });
        }

        /// <summary>
        /// Chain3f with defaults: no delay, one iteration, the default loop and ease, and
        /// non-relative.
        /// </summary>
        public static GoTweenChain Chain3f(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values,
                                 LuaFunction callback)
        {
            return Chain3f(obj, propType, durations, values, callback, 0, 1, DefaultLoop, DefaultEase, false);
        }

        /// <summary>
        /// Chain3f with no callback.
        /// </summary>
        public static GoTweenChain Chain3f(object obj,
                                 string propType,
                                 LuaTable durations,
                                 LuaTable values)
        {
            return Chain3f(obj, propType, durations, values, null, 0, 1, DefaultLoop, DefaultEase, false);
        }

        /// <summary>
        /// Go tween property that animates one float shader property of a Material, found by name.
        /// validateTarget must run first: it caches the Material that prepareForUse and tick use,
        /// and it rejects a target that is not a Material or lacks the property. The requested end
        /// value is kept in _originalEndValue, so each prepareForUse call rebuilds start, end and
        /// difference from the material's current value.
        /// </summary>
        public class MaterialFloatTweenProperty : AbstractTweenProperty
        {
            protected float _originalEndValue;
            protected float _startValue;
            protected float _endValue;
            protected float _diffValue;
            Material _material;
        
            public MaterialFloatTweenProperty( string propertyName, float endValue, bool isRelative = false ) : base(isRelative)
            {
                this.propertyName = propertyName;
                _originalEndValue = endValue;
            }

            public string propertyName { get; private set; }

            public override bool validateTarget( object target )
            {
                _material = target as Material;
            
                if (_material == null)
                    return false;
            
                var hasProperty = _material.HasProperty(propertyName);
                return hasProperty;
            }

            public override void prepareForUse()
            {
                // Starts again from the stored end value, because a from-tween below overwrites
                // _endValue.
                _endValue = _originalEndValue;


                // A from-tween runs from the given value back to the material's current value.
                if (_ownerTween.isFrom)
                {
                    _startValue = _endValue;
                    _endValue = _material.GetFloat(propertyName);
                }
                else
                {
                    _startValue = _material.GetFloat(propertyName);
                }

                // A relative tween treats the given value as an offset. Example: a current value
                // of 0.2 with end 1 gives start 0.2 and diff 0.8, finishing at 1; with relative
                // set, diff is 1 and the tween finishes at 1.2. A from-tween ignores relative and
                // uses end minus start.
                if (_isRelative && !_ownerTween.isFrom)
                    _diffValue = _endValue;
                else
                    _diffValue = _endValue - _startValue;

            }

            public override void tick( float totalElapsedTime )
            {
                // The ease function turns elapsed time into start plus an eased share of diff over
                // the owner tween's duration, and the result is written straight to the material
                // on each tick.
                var propertyValue = _easeFunction(totalElapsedTime, _startValue, _diffValue, _ownerTween.duration);

                _material.SetFloat(propertyName, propertyValue);
            }
        }

        /// <summary>
        /// Starts from white, which Reset's ForceColor applies as each sprite's own captured color,
        /// and plays once toward the color KUtil.Int2ARGB decodes from value. The work is done by a
        /// KTweenSpriteColor component, reused if one is already there. A null object calls and
        /// disposes the callback at once.
        /// </summary>
        public static void BeginSpriteColor(GameObject gameObject,
                                            float duration,
                                            float delay,
                                            uint value,
                                            LuaFunction callback)
        {
            if (gameObject == null)
            {
                if (callback != null)
                {
                    KLuaFunc.Call(callback);
                    callback.Dispose();
                }
                return;
            }

            var desColor = KUtil.Int2ARGB(value);
            
            var item = KUtil.GetOrAddComnponent<KTweenSpriteColor>(gameObject);
            item.Reset(duration, 
                       delay,
                       new Color(1, 1, 1, 1),
                       desColor,
                       LoopNone,
                       callback);
        }

        /// <summary>
        /// BeginSpriteColor with no completion callback.
        /// </summary>
        public static void BeginSpriteColor(GameObject gameObject,
                                            float duration,
                                            float delay,
                                            uint value)
        {
            BeginSpriteColor(gameObject, duration, delay, value, null);
        }

        /// <summary>
        /// Like BeginSpriteColor, but with an explicit start color and a loop mode that
        /// KTweenSpriteColor reads: LoopNone plays once, LoopFromBegin restarts from origin, and
        /// LoopPingPong swaps the two colors on each pass.
        /// </summary>
        public static void SpriteColorFromTo(GameObject gameObject,
                                             int loop,
                                             float duration,
                                             float delay,
                                             uint origin,
                                             uint dest,
                                             LuaFunction callback)
        {
            if (gameObject == null)
            {
                if (callback != null)
                {
                    KLuaFunc.Call(callback);
                    callback.Dispose();
                }
                return;
            }

            var originColor = KUtil.Int2ARGB(origin);
            var desColor = KUtil.Int2ARGB(dest);
            
            var item = KUtil.GetOrAddComnponent<KTweenSpriteColor>(gameObject);
            item.Reset(duration,
                       delay,
                       originColor,
                       desColor,
                       loop,
                       callback);
        }

        /// <summary>
        /// SpriteColorFromTo with no completion callback.
        /// </summary>
        public static void SpriteColorFromTo(GameObject gameObject,
                                             int loop,
                                             float duration,
                                             float delay,
                                             uint origin,
                                             uint dest)
        {
            SpriteColorFromTo(gameObject, loop, duration, delay, origin, dest, null);
        }

    }
}
