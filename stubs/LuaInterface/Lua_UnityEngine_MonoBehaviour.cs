// Stand-in for slua's generated binding of UnityEngine.MonoBehaviour, with only the member Lua calls:
// StartCoroutine(IEnumerator), e.g. context:StartCoroutine(Jalledex.KIOUtil.ExtractZipFile(...)) to run
// an enumerator that a bound method returns.
using System;
using System.Collections;
using LuaInterface;
using UnityEngine;

public class Lua_UnityEngine_MonoBehaviour : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StartCoroutine(IntPtr l)
    {
        try
        {
            MonoBehaviour self = (MonoBehaviour)checkSelf(l);
            IEnumerator a1;
            checkType(l, 2, out a1);
            pushValue(l, self.StartCoroutine(a1));
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "UnityEngine.MonoBehaviour");
        addMember(l, StartCoroutine);
        createTypeMetatable(l, null, typeof(MonoBehaviour), typeof(Behaviour));
    }
}
