/*
 * Owns the single Lua state and drives scripts through it. Initialize creates the state with a
 * disk loader, publishes context and the KTimeData and KInputData tables, and switches to a bundle
 * loader when the script bundle loads. Begin runs the framework scripts in a fixed order, caches
 * __ScheduleUpdate and calls InternalGameMain and then GameMain. Update ticks the server,
 * refreshes the per-frame tables and calls the scheduler. Final runs the exit functions and then
 * unloads the bundle.
 */
namespace Jalledex{
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System.Collections.Specialized;

public class KLuaManager : KSingleton<KLuaManager >
{
    private AssetBundle mLuaAsset;
    private LuaState mLua;
    private LuaSvr mLuaSvr;
    private LuaTable mTimeData;
    private LuaTable mInputData;
    /// <summary>
    /// Maps each path already run by Load or LoadAbs to its chunk result; a path found here is
    /// skipped unless force is set.
    /// </summary>
    private Dictionary<string,object> mLoadScripts;
    public LuaFunction OnLuaException = null;
    public LuaFunction LuaScheduleUpdate = null;
    /// <summary>
    /// Default disk loader; for example "Scripts/main" reads dataPath + "/Scripts/main.lua".
    /// </summary>
    public static byte[] LuaLoader(string path)
    {
        string fullpath = Application.dataPath + '/' + path + ".lua";
        return System.IO.File.ReadAllBytes(fullpath);
    }


    /// <summary>
    /// Reads a script's bytes through whichever loader is installed, bundle or disk; returns null
    /// when none is set.
    /// </summary>
    public byte[] LoadSource(string path)
    {
        if (LuaState.loaderDelegate != null)
        {
            return LuaState.loaderDelegate(path);
        }
        return null;
    }

    public LuaState GetLua()
    {
        return mLua;
    }


    public LuaTable GetGlobalTable()
    {

        return (LuaTable)mLua["_G"];
    }


    public LuaTable CreateTable()
    {
        return new LuaTable(mLua);

    }


    public LuaTable CreateTable(string name)
    {
        LuaTable t = CreateTable();
        mLua[name] = t;
        return t;
    }

    public void LoadPackage()
    {

        // The bundle name comes from KEncryption applied to "script"; only a bundle that was
        // created replaces the disk loader.
        byte[] bytes = KAssertManager.LoadBytes( KEncryption.GetMd5_16("script") ,true, ".assetbundle");
        
        mLuaAsset = AssetBundle.CreateFromMemoryImmediate(bytes);

        if (mLuaAsset != null)
        {
            LuaState.loaderDelegate = delegate( string p )
            {
                // Paths must begin with the 8-character "Scripts/" prefix, which is cut off:
                // "Scripts/Framework/Define" becomes "Framework/Define.lua" inside the bundle. A
                // shorter path makes Substring throw.
                int removestart = "Scripts/".Length;
                string luaScript = p.Substring(removestart, p.Length - removestart) + ".lua";
                UnityEngine.Object unityObject = mLuaAsset.Load(luaScript, typeof(KScriptableObject));
                return (unityObject as KScriptableObject).content;
            };

        }
    }


    public void Initialize()
    {
        Debug.Log("KLuaManager Initialize");
        LuaState.loaderDelegate = LuaLoader;
        mLuaSvr = new LuaSvr(KEngine.Instance);
        mLua = mLuaSvr.luaState;
        // Installed as the panic handler, so an unprotected Lua error is passed to
        // LuaState.errorReport.
        LuaDLL.lua_atpanic(mLua.L, new LuaCSFunction(KLuaManager.AtLuaPanic));

        mLua["context"] = KEngine.Instance;

        // Both tables become globals before their first fill, so scripts can read them from the
        // start.
        mTimeData = CreateTable("KTimeData");
        mInputData = CreateTable("KInputData");
        SyncTimeData();
        UpdateLuaData();

        mLoadScripts = new Dictionary<string, object>();

        LoadPackage();
    }


    public void Final()
    {
        End();
        UnloadPackage();
    }


    public void UnloadPackage()
    {
        if(mLuaAsset != null)
        {
            mLuaAsset.Unload(true);
        }
        mLuaAsset = null;
    }


    /// <summary>
    /// Order matters: every framework script is loaded before InternalGameMain runs, and the game's
    /// main script only after that, so GameMain can rely on the framework.
    /// </summary>
    internal void Begin()
    {
        Load("Scripts/Framework/Define");
        Load("Scripts/Framework/Buildin");
        Load("Scripts/Framework/Package");
        Load("Scripts/Framework/Scheduler");
        Load("Scripts/Framework/EventDispatcher");
        Load("Scripts/Framework/InternalMain");
        // Cached for Update; until it is set, Update only ticks the server and leaves the
        // per-frame data stale.
        LuaScheduleUpdate = _GetFunction("__ScheduleUpdate");

        LuaFunction func1 = _GetFunction("InternalGameMain");
        if (func1 != null)
        {
            KLuaFunc.Call(func1);
        }
        

        Load("Scripts/main");
        LuaFunction func = _GetFunction("GameMain");
        if(func != null)
        {
            KLuaFunc.Call(func);
        }
    }

    internal void End()
    {
        LuaFunction func1 = _GetFunction("InternalGameExit");
        if (func1 != null)
        {
            KLuaFunc.Call(func1);
        }

        LuaFunction func = _GetFunction("GameExit");
        if (func != null)
        {
            KLuaFunc.Call(func);
        }
    }


    /// <summary>
    /// Runs a script with env as its environment. Unlike Load, it records nothing, so every call
    /// runs the script again; a missing source is ignored.
    /// </summary>
    public void LoadWidthEnv(string path, LuaTable env)
    {
        if (path == null || path.Length == 0)
        {
            return;
        }

        byte[] buf = LoadSource(path);
        if (buf == null)
        {
            return;
        }
        LoadBytes(buf, null, env);
    }


    /// <summary>
    /// Same bookkeeping as Load, but without returning the result. A failure is logged and leaves
    /// the path unrecorded, so a later call tries again.
    /// </summary>
    public void LoadAbs(string path , string ext=".lua", bool force = false)
    {
        if (path == null || path.Length == 0)
        {
            return;
        }
        if (!force)
        {
            if (mLoadScripts.ContainsKey(path))
            {
                return;
            }
        }

        try
        {
            object ret = mLua.doFile(path);
            mLoadScripts[path] = ret;
        }
        catch(Exception e)
        {
            KDebugHelp.Error( e.ToString() );
        }

    }



    /* 加载文件，其实这个和直接Lua.doFile的内部没区别. */
    public object Load(string path, bool force=false)
    {
        // Returns null both when the path was already loaded and when loading failed; only a
        // successful run is recorded.
        if (path == null || path.Length == 0)
        {
            return null;
        }

        if(!force)
        {
            if(mLoadScripts.ContainsKey(path) )
            {
                return null;
            }
        }

        try
        {
            object ret = mLua.doFile(path);
            mLoadScripts[path] = ret;
            return ret;
        }
        catch(Exception e)
        {
           KDebugHelp.Error( e.ToString() );
        }

        return null;
    }


    public LuaFunction _GetFunction(string funcName)
    {
        if(mLua == null)
        {
            return null;
        }
        return mLua.GetFunction(funcName);
    }


    public KLuaFunc GetFunc(string funcName)
    {
        LuaFunction func = _GetFunction(funcName);
        return new KLuaFunc(func);
    }


    public void GC()
    {
        if (mLua != null)
        {
            LuaDLL.lua_gc(mLua.L, LuaGCOptions.LUA_GCCOLLECT, 0);
        }
    }


    public string GetMemoryInfo()
    {
        if (mLua == null)
        {
            return string.Empty ;
        }

        // LUA_GCCOUNT reports whole kilobytes in use, so 2048 gives "Used Mem:2048K".
        int KbSize = LuaDLL.lua_gc(mLua.L, LuaGCOptions.LUA_GCCOUNT, 0);
        string MemInfo = string.Format("Used Mem:{0}K", KbSize);
        return MemInfo;
    }

    /// <summary>
    /// The scale values are written only when this runs, which Initialize does once.
    /// </summary>
    internal void SyncTimeData()
    {
        mTimeData["Scale"] =  KTime.GetTimeScale() ;
        mTimeData["InvScale"] = KTime.GetInvTimeScale();
        mTimeData["FixedDeltaTime"] = KTime.GetFixedDeltaTime();
    }


    /// <summary>
    /// Per-frame values; Update refreshes them just before calling the scheduler.
    /// </summary>
    void UpdateLuaData()
    {
        mTimeData["DeltaTime"] =  KTime.GetDeltaTime() ;
        mTimeData["FrameCount"] = KTime.GetFrameCount();
        mTimeData["Time"] = KTime.GetTime();
        mTimeData["RealTime"] = KTime.GetRealTime();
        mInputData["IsTouchDown"] = KUtil.IsTouchDown();
        mInputData["IsTouchUp"] = KUtil.IsTouchUp();
    }


    /// <summary>
    /// The server tick always runs, but the data refresh and the scheduler call wait until Begin
    /// has cached __ScheduleUpdate.
    /// </summary>
    internal void Update()
    {
        if (mLuaSvr != null)
        {
            mLuaSvr.tick();
        }

        if (LuaScheduleUpdate == null)
        {
            return;
        }

        UpdateLuaData();

        KLuaFunc.Call(LuaScheduleUpdate);
    }


    /**
 * @brief 设置table作为usedata的元表，要求userdata在栈的-2处,table在栈顶(-1)
 */
    public void lua_setuserdata_metatable()
    {
      
        IntPtr l = mLua.handle;
        if (LuaDLL.lua_isuserdata(l,-2) == 0)
        {
            LuaDLL.luaL_error(l, "lua_setuserdata_metatable error invalid 1");
            return;   
        }
        
        if (!LuaDLL.lua_istable(l, -1))
        {
            LuaDLL.luaL_error(l, "lua_setuserdata_metatable error invalid 2"); 
            return; 
        }
      
        // With userdata u and table t on top, the two copies give u, t, u, t. lua_setmetatable
        // sets t on the copy of u and pops t, and settop drops the copy, leaving u and t as they
        // were.
        int oldtop = LuaDLL.lua_gettop(l);
        LuaDLL.lua_pushvalue(l, -2);
        LuaDLL.lua_pushvalue(l, -2);
        LuaDLL.lua_setmetatable(l, -2);
        LuaDLL.lua_settop(l, oldtop);
    }


    /// <summary>
    /// Pushes t, then metaTable. lua_setmetatable pops the metatable and lua_pop removes t, so the
    /// stack ends as it began.
    /// </summary>
    public void SetMetaTable(LuaTable t, LuaTable metaTable)
    {
        IntPtr l = mLua.L;
        t.push(l);
        metaTable.push(l);
        LuaDLL.lua_setmetatable(l, -2);
        LuaDLL.lua_pop(l,1);
    }

    public ListDictionary GetTableDict(LuaTable table)
    {
        if (mLua == null)
        {
            return null;
        }

        ListDictionary dict = new ListDictionary();

        IntPtr l = mLua.handle;
        int oldTop = LuaDLL.lua_gettop(l);


        table.push(l);
        LuaDLL.lua_pushnil(l);

        // lua_next needs the previous key on top; settop(-2) pops only the value, so the key stays
        // for the next step. Entries arrive in whatever order lua_next yields.
        while( LuaDLL.lua_next(l, -2) != 0 )
        {
            object key = LuaObject.checkVar(l, -2);
            object val = LuaObject.checkVar(l, -1);
            dict[key] = val;
            LuaDLL.lua_settop(l, -2);
        }

        LuaDLL.lua_settop(l, oldTop);
        return dict;
    }


    public Dictionary<string, string> GetTableStrDict(LuaTable table)
    {
        if (mLua == null)
        {
            return null;
        }

        Dictionary<string, string> dict = new Dictionary<string, string>();

        IntPtr l = mLua.handle;
        int oldTop = LuaDLL.lua_gettop(l);


        table.push(l);
        LuaDLL.lua_pushnil(l);

        while (LuaDLL.lua_next(l, -2) != 0)
        {
            object key = LuaObject.checkVar(l, -2);
            object val = LuaObject.checkVar(l, -1);
            // Keys and values are turned into strings with ToString, so number key 1 and string
            // key "1" land on the same entry, and the later one wins.
            dict[key.ToString()] = val.ToString();
            LuaDLL.lua_settop(l, -2);
        }

        LuaDLL.lua_settop(l, oldTop);
        return dict;
    }


    public List<object> GetTableList(LuaTable table)
    {
        if (mLua == null)
        {
            return null;
        }

        IntPtr l = mLua.handle;

        List<object> list = new List<object>();

        int oldTop = LuaDLL.lua_gettop(l);

        table.push(l);
        LuaDLL.lua_pushnil(l);

        // Only values are kept, in lua_next order, which need not be array order.
        while (LuaDLL.lua_next(l, -2) != 0)
        {
            list.Add(LuaObject.checkVar(l, -1));
            LuaDLL.lua_settop(l, -2);
        }


        LuaDLL.lua_settop(l, oldTop);
        return list;
    }


    /// <summary>
    /// Reads the error at the stack top, restores the stack to oldTop and throws; a null error
    /// becomes a fixed message.
    /// </summary>
    void ThrowExceptionFromError(int  oldTop)
    {
        IntPtr l = mLua.L;
        object err = LuaObject.checkVar(l, -1);

        LuaDLL.lua_settop(l, oldTop);

        if (err == null)
        {
            err = "Unknown Lua Error";
        }

        throw new KExceitpion(err.ToString());
    }


    public void LoadBytes(byte[] chunk, string name, LuaTable env)
    {
        IntPtr l = mLua.L;
        int oldTop = LuaDLL.lua_gettop(l);

        // A compile error throws before anything runs.
        if (LuaDLL.luaL_loadbuffer(l, chunk, chunk.Length, name) != 0)
        {
            ThrowExceptionFromError(oldTop);
        }

        // lua_setfenv pops env and makes it the chunk's environment, so the chunk's globals
        // resolve in env.
        if (env != null)
        {
            env.push(l);
            LuaDLL.lua_setfenv(l, -2);
        }

        // Any number of results is accepted, then discarded by resetting the top.
        if (LuaDLL.lua_pcall(l, 0, -1, 0) == 0)
        {
            LuaDLL.lua_settop(l, oldTop);
        }
        else
        {
            ThrowExceptionFromError(oldTop);
        }
    }


    /// <summary>
    /// The attribute lets this static method be handed to native code as a callback under
    /// ahead-of-time compilation.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AtLuaPanic(IntPtr l)
    {
        return LuaState.errorReport(l);
    }
}

}
