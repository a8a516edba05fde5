/*
 * Binds a Unity component to a Lua module instance. SetScriptPath builds the module table through
 * the Lua function new_module_instance, caches its callbacks by name and runs OnCreate. Awake
 * calls SetScriptPath with the serialized ScriptPath and then calls the Lua OnAwake. Each later
 * Unity message goes to its cached Lua function only when that function exists, passing this
 * behaviour and, for 2D collisions and triggers, the other GameObject. OnDestroy runs the Lua
 * OnDestroy first and then releases the external table, the module and every cached handler.
 */
namespace Jalledex{
using System;
using System.Collections.Generic;
using System.Collections;

using LuaInterface;
using UnityEngine;

public class KLuaBehavior : KBehaviour
{
    /// <summary>
    /// Passed to new_module_instance, and compared by SetScriptPath to skip rebuilding the module
    /// that is already loaded.
    /// </summary>
    public string ScriptPath;
    public string ModuleName = "Default";
    /// <summary>
    /// The module instance created for ScriptPath; this component owns it and disposes it when it
    /// is replaced or destroyed.
    /// </summary>
    protected LuaTable mModule;
    /// <summary>
    /// Table handed in through SetScriptTable; this component owns it and disposes it on
    /// replacement and in OnDestroy.
    /// </summary>
    protected LuaTable mExtTable;
    /// <summary>
    /// Created lazily by PutExdata, so the other Exdata methods treat null as an empty store.
    /// </summary>
    protected Hashtable mExData;

    /// <summary>
    /// Filled by SetScriptPath from the module; a null field means the module has no function of
    /// that name, and the matching Unity message then does nothing.
    /// </summary>
    private LuaFunction mOnCreateFunc = null;
    private LuaFunction mAwakeFunc = null;
    private LuaFunction mStartFunc = null;
    private LuaFunction mUpdateFunc = null;
    private LuaFunction mLateUpdateFunc = null;
    private LuaFunction mFixedUpdateFunc = null;
    private LuaFunction mStandaloneUpdateFunc = null;
    private LuaFunction mOnEnableFunc = null;
    private LuaFunction mOnDisableFunc = null;
    private LuaFunction mOnDestroyFunc = null;

    private LuaFunction mOnCollisionExit2DFunc = null;
    private LuaFunction mOnCollisionStay2DFunc = null;
    private LuaFunction mOnCollisionEnter2DFunc = null;

    private LuaFunction mOnTriggerExit2DFunc = null;
    private LuaFunction mOnTriggerStay2DFunc = null;
    private LuaFunction mOnTriggerEnter2DFunc = null;

    private LuaFunction mOnAnimationEventFunc = null;


    public KLuaBehavior()
    {

    }


    /// <summary>
    /// Lua factory shared by every instance; it is fetched from the global new_module_instance on
    /// first use and reused afterwards.
    /// </summary>
    static LuaFunction newInstanceFunc = null;

    /// <summary>
    /// Takes ownership of t; the old table is disposed before the reference is replaced.
    /// </summary>
    public void SetScriptTable(LuaTable t)
    {
        if (mExtTable != null)
        {
            mExtTable.Dispose();
        }
        mExtTable = t;
    }


    public LuaTable GetScriptTable()
    {
        return mExtTable;
    }


    /// <summary>
    /// Overwrites any existing value; the key is removed first because Hashtable.Add throws on a
    /// duplicate key.
    /// </summary>
    public void PutExdata(string key, string value)
    {
        if (mExData == null)
        {
            mExData = new Hashtable();
        }
        if (mExData.Contains(key))
        {
            mExData.Remove(key);
        }

        mExData.Add(key, value);
    }

    /// <summary>
    /// Returns null when nothing was ever stored or the key is absent, since the Hashtable indexer
    /// yields null for a missing key.
    /// </summary>
    public string GetExdata(string key)
    {

        if (mExData != null)
        {
            return (string)mExData[key];
        }
        return null;
    }


    public void RemoveExdata(string key)
    {
        if (mExData != null)
        {
            mExData.Remove(key);
        }
    }


    public void ClearExdata()
    {
        if (mExData != null)
        {
            mExData.Clear();
        }
    }


    public LuaTable GetModuleTable()
    {
        return mModule;
    }


    /// <summary>
    /// Returns the value under name only when its runtime type is exactly LuaFunction; a missing
    /// key, a non-function value or a subtype all give null.
    /// </summary>
    public static LuaFunction GetFunction(LuaTable t, string name)
    {
        object f = t[name];
        if (f != null && typeof(LuaFunction) == f.GetType())
        {
            return (LuaFunction)f;
        }
        return null;
    }

    /// <summary>
    /// Looks in this component's module first and then falls back to a global function of the same
    /// name, so module functions shadow globals.
    /// </summary>
    public LuaFunction GetFunction(string name)
    {
        LuaFunction f=null;
        if (mModule != null)
        {
            f = GetFunction(mModule,name);
        }
        if(f == null)
        {
            f = KSingleton<KLuaManager>.Instance._GetFunction(name);
        }
        return f;
    }


    /// <summary>
    /// Calls new_module_instance(path, context), then stores gameObject, transform, behavior,
    /// context and a self reference named this in the result so script code can reach its host. Any
    /// exception, including a result that is not a table, is logged and yields null; a null result
    /// is logged with its path.
    /// </summary>
    public static LuaTable  CreateNormalLuaTable(string path, GameObject gameObject,KLuaBehavior context )
    {
        KLuaManager mgr = KSingleton<KLuaManager>.Instance;

        LuaTable table = null;

        try
        {
            if (newInstanceFunc == null)
            {
                newInstanceFunc = mgr.GetLua().GetFunction("new_module_instance");
            }
            object ret = KLuaFunc.CallReturn(newInstanceFunc, path,context);
            table = (LuaTable)ret;
        }
        catch (Exception e)
        {
            KDebugHelp.Error(e.ToString());
            return null;
        }


        if (table == null)
        {
            KDebugHelp.Error("CreateNormalLuaTable failed! path=" + path);
            return null;
        }
        table["gameObject"] = gameObject;
        table["transform"] = gameObject.transform;
        table["behavior"] = context;
        table["context"] = context;
        table["this"] = table;

        return table;
    }


    /// <summary>
    /// Override point for subclasses that need another kind of table; the base version binds the
    /// table to this component's GameObject.
    /// </summary>
    protected virtual LuaTable CreateLuaTable(string path)
    {
        return CreateNormalLuaTable(path,base.gameObject,this);
    }


    /// <summary>
    /// Pushes this component as Lua userdata and returns its metatable as a new registry-backed
    /// LuaTable. Returns null when there is no Lua state or no table on top; on both paths the
    /// stack is reset to its original top.
    /// </summary>
    public LuaTable GetMetaTable()
    {

        LuaState l = KSingleton<KLuaManager>.Instance.GetLua();
        if( l == null )
        {
            return null;
        }
        IntPtr t = l.L;

        int oldTop = LuaDLL.lua_gettop(t);

        LuaObject.pushObject(t, this);
        LuaDLL.lua_getmetatable(t, -1);
        if (LuaDLL.lua_isnil(t, -1) || !LuaDLL.lua_istable(t, -1))
        {
            LuaDLL.lua_settop(t, oldTop);
            return null;
        }

        // luaL_ref pops the metatable and pins it in the registry, which keeps it alive for the
        // returned LuaTable.
        int reffunc = LuaDLL.luaL_ref(t, LuaIndexes.LUA_REGISTRYINDEX);
        LuaDLL.lua_settop(t, oldTop);
        return new LuaTable(t, reffunc);
    }


    /// <summary>
    /// A null or empty path changes nothing. Asking again for the current path while a module
    /// exists returns that module without rerunning OnCreate.
    /// </summary>
    public virtual LuaTable SetScriptPath(string path)
    {

        if (path == null || path.Length == 0)
        {
            return null;
        }

        if(path.Equals(ScriptPath) && mModule != null)
        {
            return mModule;
        }

        // ScriptPath is updated before the new table is built, so it holds the new path even when
        // creation fails and null is returned.
        ScriptPath = path;
        if (mModule != null)
        {
            mModule.Dispose();
        }

        mModule = CreateLuaTable(path);

        if (mModule == null)
        {
            return null;
        }

        // The previous module's handlers are released before they are looked up again.
        DisposeHandlers();

        // These lookups use only the module; unlike the instance GetFunction, they do not fall
        // back to globals.
        mOnCreateFunc = GetFunction(mModule, "OnCreate");
        mAwakeFunc = GetFunction(mModule, "OnAwake");
        mStartFunc = GetFunction(mModule, "OnStart");
        mUpdateFunc = GetFunction(mModule, "OnUpdate");
        mLateUpdateFunc = GetFunction(mModule, "OnLateUpdate");
        mFixedUpdateFunc = GetFunction(mModule, "OnFixedUpdate");
        mOnEnableFunc = GetFunction(mModule, "OnEnable");
        mOnDisableFunc = GetFunction(mModule, "OnDisable");
        mOnDestroyFunc = GetFunction(mModule, "OnDestroy");
        mStandaloneUpdateFunc = GetFunction(mModule, "OnStandaloneUpdate");

        mOnCollisionExit2DFunc = GetFunction(mModule, "OnCollisionExit2D");
        mOnCollisionStay2DFunc = GetFunction(mModule, "OnCollisionStay2D");
        mOnCollisionEnter2DFunc = GetFunction(mModule, "OnCollisionEnter2D");

        mOnTriggerExit2DFunc = GetFunction(mModule, "OnTriggerExit2D");
        mOnTriggerStay2DFunc = GetFunction(mModule, "OnTriggerStay2D");
        mOnTriggerEnter2DFunc = GetFunction(mModule, "OnTriggerEnter2D");
        mOnAnimationEventFunc = GetFunction(mModule, "OnAnimationEvent");


        // OnCreate runs as soon as the module is ready, so during Awake it fires before OnAwake.
        if (mOnCreateFunc != null)
        {
            KLuaFunc.Call(mOnCreateFunc,this);
        }

        return mModule;
    }

    /// <summary>
    /// Resolves the name in the module only, then hands the function to the LuaFunction overload.
    /// </summary>
    public void RepeatInvoke(string luaFuncName, float delay, float repeatRate)
    {
        LuaFunction f = GetFunction(mModule, luaFuncName);
        RepeatInvoke(f, delay, repeatRate);
    }

    /// <summary>
    /// The module must be built before OnAwake is checked, because SetScriptPath is what fills
    /// mAwakeFunc.
    /// </summary>
    protected virtual void Awake()
    {
        SetScriptPath(ScriptPath);

        if (mAwakeFunc != null)
        {
            KLuaFunc.Call(mAwakeFunc, this);
        }
    }


    protected virtual void Start()
    {
        if (mStartFunc != null)
        {
            KLuaFunc.Call(mStartFunc,this);
        }
    }


    protected virtual void Update()
    {
        if (mUpdateFunc != null)
        {
            KLuaFunc.Call(mUpdateFunc,this);
        }
    }


    protected virtual void LateUpdate()
    {
        if (mLateUpdateFunc != null)
        {
            KLuaFunc.Call(mLateUpdateFunc,this);
        }
    }


    protected virtual void FixedUpdate()
    {
        if (mFixedUpdateFunc != null)
        {
            KLuaFunc.Call(mFixedUpdateFunc,this);
        }
    }

    protected virtual void OnEnable()
    {
        if (mOnEnableFunc != null)
        {
            KLuaFunc.Call(mOnEnableFunc,this);
        }
    }


    protected virtual void OnDisable()
    {
        if (mOnDisableFunc != null)
        {
            KLuaFunc.Call(mOnDisableFunc,this);
        }
    }


    /// <summary>
    /// The Lua OnDestroy runs before any table is disposed, so the script can still read its own
    /// fields. Both tables are nulled afterwards.
    /// </summary>
    protected virtual void OnDestroy()
    {
        if (mOnDestroyFunc != null)
        {
            KLuaFunc.Call(mOnDestroyFunc,this);
        }
      
        if (mExtTable != null)
        {
            mExtTable.Dispose();
            mExtTable = null;
        }
        if (mModule != null)
        {
            mModule.Dispose();
            mModule = null;
        }
        DisposeHandlers();
    }

    private void DisposeHandlers()
    {
        if (mOnCreateFunc != null)
        {
            mOnCreateFunc.Dispose();
        }
        if (mAwakeFunc != null)
        {
            mAwakeFunc.Dispose();
        }
        if (mStartFunc != null)
        {
            mStartFunc.Dispose();
        }

        
        if (mUpdateFunc != null)
        {
            mUpdateFunc.Dispose();
        }
        if (mLateUpdateFunc != null)
        {
            mLateUpdateFunc.Dispose();
        }
        if (mFixedUpdateFunc != null)
        {
            mFixedUpdateFunc.Dispose();
        }
        if (mStandaloneUpdateFunc != null)
        {
            mStandaloneUpdateFunc.Dispose();
        }

        
        if (mOnEnableFunc != null)
        {
            mOnEnableFunc.Dispose();
        }
        if (mOnDisableFunc != null)
        {
            mOnDisableFunc.Dispose();
        }
        if (mOnDestroyFunc != null)
        {
            mOnDestroyFunc.Dispose();
        }

        
        if (mOnCollisionExit2DFunc != null)
        {
            mOnCollisionExit2DFunc.Dispose();
        }
        if (mOnCollisionStay2DFunc != null)
        {
            mOnCollisionStay2DFunc.Dispose();
        }
        if (mOnCollisionEnter2DFunc != null)
        {
            mOnCollisionEnter2DFunc.Dispose();
        }

        
        if (mOnTriggerExit2DFunc != null)
        {
            mOnTriggerExit2DFunc.Dispose();
        }
        if (mOnTriggerStay2DFunc != null)
        {
            mOnTriggerStay2DFunc.Dispose();
        }
        if (mOnTriggerEnter2DFunc != null)
        {
            mOnTriggerEnter2DFunc.Dispose();
        }
        if (mOnAnimationEventFunc != null)
        {
            mOnAnimationEventFunc.Dispose();
        }
    }

    /// <summary>
    /// Collision and trigger callbacks receive this component and the other object's GameObject
    /// rather than the Unity Collision2D or Collider2D.
    /// </summary>
    protected virtual void OnCollisionEnter2D(Collision2D coll)
    {
        if (mOnCollisionEnter2DFunc != null)
        {
            KLuaFunc.Call(mOnCollisionEnter2DFunc,this,coll.gameObject );
        }
    }


    protected virtual void OnCollisionStay2D(Collision2D coll)
    {
        if (mOnCollisionStay2DFunc != null)
        {
            KLuaFunc.Call(mOnCollisionStay2DFunc, this, coll.gameObject);
        }
    }


    protected virtual void OnCollisionExit2D(Collision2D coll)
    {
        if (mOnCollisionExit2DFunc != null)
        {
            KLuaFunc.Call(mOnCollisionExit2DFunc, this, coll.gameObject);
        }
    }


    protected virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (mOnTriggerEnter2DFunc != null)
        {
            KLuaFunc.Call(mOnTriggerEnter2DFunc, this, other.gameObject);
        }
    }


    protected virtual void OnTriggerStay2D(Collider2D other)
    {
        if (mOnTriggerStay2DFunc != null)
        {
            KLuaFunc.Call(mOnTriggerStay2DFunc, this, other.gameObject);
        }
    }


    protected virtual void OnTriggerExit2D(Collider2D other)
    {
        if (mOnTriggerExit2DFunc != null)
        {
            KLuaFunc.Call(mOnTriggerExit2DFunc, this, other.gameObject);
        }
    }

    /// <summary>
    /// The AnimationEvent itself is passed to Lua along with this component.
    /// </summary>
    protected virtual void OnAnimationEvent(AnimationEvent evt)
    {
        if (mOnAnimationEventFunc != null)
        {
            KLuaFunc.Call(mOnAnimationEventFunc,this,evt);
        }

    }
    
}
}
