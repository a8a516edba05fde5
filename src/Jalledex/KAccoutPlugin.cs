/*
 * Forwards requests to AccountSdk and turns the SDK's replies, which arrive as Unity messages to
 * this object, into calls on OnInit or on the Lua handlers. A reply comes as BeginUnityDictionary,
 * then one PushUnityDictionaryItem per entry, then EndUnityDictionary; the three calls share mDict
 * and must come in that order. EndUnityDictionary picks the handler by the reply's name. It also
 * updates the cached user name, password, family id and channel id that the getters return.
 */
namespace Jalledex
{
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    /// <summary>
    /// Bridge to the channel's account and payment SDK. Requests go to the SDK; its answers come
    /// back as Unity messages to this object: a dictionary sent item by item ("key=value") between
    /// BeginUnityDictionary and EndUnityDictionary, named after the callback it answers (OnInit,
    /// OnLogin, OnRegist, OnLogout, OnPay, OnMethod), and OnExtCallback for anything else. Each
    /// answer goes to OnInit or to the Lua function of the same name as a table.
    /// </summary>
    public class KAccoutPlugin : MonoBehaviour
    {
        public delegate void OnInitHandler(bool success, string tip);

        public OnInitHandler OnInit;
        public LuaFunction OnPay;
        public LuaFunction OnLogin;
        public LuaFunction OnLogout;
        public LuaFunction OnRegist;
        public LuaFunction OnMethod;
        public LuaFunction OnExt;

        /// <summary>
        /// Non-null only between BeginUnityDictionary and EndUnityDictionary, so items pushed
        /// outside that window are dropped.
        /// </summary>
        private Dictionary<string, string> mDict;
        private string mUserName = string.Empty;
        private string mPassword = string.Empty;
        private int mFamilyId;
        private int mChannelId;

        public bool Init(Dictionary<string, string> args)
        {
            // The SDK is given this object's name; KAccountManager names the object after the
            // plugin class.
            return AccountSdk.Init(gameObject.name, args);
        }

        public bool Config(Dictionary<string, string> args)
        {
            return AccountSdk.Config(args);
        }

        public void Final()
        {
            AccountSdk.Final();
        }

        public bool Login(Dictionary<string, string> args)
        {
            return AccountSdk.Login(args);
        }

        public void Regist(Dictionary<string, string> args)
        {
            AccountSdk.Regist(args);
        }

        public void Logout()
        {
            AccountSdk.Logout();
        }

        public void Pay(Dictionary<string, string> args)
        {
            AccountSdk.Pay(args);
        }

        public void CallMethod(string method, Dictionary<string, string> args)
        {
            AccountSdk.CallMethod(method, args);
        }

        public string GetUserName()
        {
            return mUserName;
        }

        public string GetPassword()
        {
            return mPassword;
        }

        public int GetFamilyId()
        {
            return mFamilyId;
        }

        public int GetChannelId()
        {
            return mChannelId;
        }

        public void BeginUnityDictionary(string name)
        {
            // The name argument is unused; calling Begin again throws away any reply still being
            // built.
            mDict = new Dictionary<string, string>();
        }

        /// <summary>
        /// "key=value"; the value is everything after the first '='.
        /// </summary>
        public void PushUnityDictionaryItem(string item)
        {
            int eq = item.IndexOf('=');
            // eq > 0 drops items with no '=' or with an empty key. For "a=b=c" the key is "a" and
            // the value is "b=c", and a repeated key keeps its last value.
            if (mDict != null && eq > 0)
            {
                mDict[item.Substring(0, eq)] = item.Substring(eq + 1);
            }
        }

        public void EndUnityDictionary(string name)
        {
            // An End without a matching Begin still dispatches, using an empty dictionary.
            Dictionary<string, string> dict = mDict ?? new Dictionary<string, string>();
            mDict = null;
            // Only the exact string "true" counts as success; "True" or a missing key gives false.
            bool success = Get(dict, "success") == "true";
            // A reply name not listed in these cases is ignored, though its dictionary is still
            // consumed.
            switch (name)
            {
                case "OnInit":
                    // TryParse leaves the id at 0 when the value is missing or not an integer.
                    int.TryParse(Get(dict, "family_id"), out mFamilyId);
                    int.TryParse(Get(dict, "channel_id"), out mChannelId);
                    if (OnInit != null)
                    {
                        OnInit(success, Get(dict, "tip"));
                    }
                    break;
                case "OnLogin":
                case "OnRegist":
                    // A failed login or registration keeps the previous user name and password.
                    if (success)
                    {
                        mUserName = Get(dict, "username");
                        mPassword = Get(dict, "password");
                    }
                    CallLua(name == "OnLogin" ? OnLogin : OnRegist, dict);
                    break;
                case "OnLogout":
                    // Logout clears the cached credentials whatever the reply's success value is.
                    mUserName = mPassword = string.Empty;
                    CallLua(OnLogout, dict);
                    break;
                case "OnPay":
                    CallLua(OnPay, dict);
                    break;
                case "OnMethod":
                    CallLua(OnMethod, dict);
                    break;
            }
        }

        public void OnExtCallback(string message)
        {
            // OnExt gets the raw message string rather than a table.
            KLuaFunc.Call(OnExt, message);
        }

        private static string Get(Dictionary<string, string> dict, string key)
        {
            string v;
            // A missing key reads as an empty string, so the callers above never compare against
            // null.
            return dict.TryGetValue(key, out v) ? v : string.Empty;
        }

        private static void CallLua(LuaFunction f, Dictionary<string, string> dict)
        {
            if (f == null)
            {
                return;
            }
            // Each entry becomes a string field of a new Lua table, and the table is disposed once
            // the handler returns.
            LuaTable t = KSingleton<KLuaManager>.Instance.CreateTable();
            foreach (KeyValuePair<string, string> kv in dict)
            {
                t[kv.Key] = kv.Value;
            }
            KLuaFunc.Call(f, t);
            t.Dispose();
        }
    }
}
