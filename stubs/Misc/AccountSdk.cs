// Stand-in for the channel's sign-in and billing SDK that KAccoutPlugin drives. Like the native SDK
// it answers through Unity messages sent to the plugin's GameObject: a result is a dictionary sent
// as BeginUnityDictionary(name), PushUnityDictionaryItem("key=value") per item and
// EndUnityDictionary(name). There is no channel behind it: sign-in accepts the name it is given,
// init is reported done, and a payment is always reported not paid unless a test sets PayAnswersPaid.
using System.Collections.Generic;
using UnityEngine;

public static class AccountSdk
{
    /// <summary>Only a test sets this; payments are answered as paid while it is true.</summary>
    public static bool PayAnswersPaid;

    private static string s_Receiver;

    public static bool Init(string receiverName, Dictionary<string, string> args)
    {
        s_Receiver = receiverName;
        Answer("OnInit", "success", "true", "tip", "init done");
        return true;
    }

    /// <summary>There is no channel to configure.</summary>
    public static bool Config(Dictionary<string, string> args)
    {
        return true;
    }

    public static bool Login(Dictionary<string, string> args)
    {
        string user = Get(args, "username"), password = Get(args, "password");
        bool ok = user.Length > 0;
        Answer("OnLogin", "success", ok ? "true" : "false", "username", user, "password", password);
        return true;
    }

    public static void Regist(Dictionary<string, string> args)
    {
        string user = Get(args, "username"), password = Get(args, "password");
        Answer("OnRegist", "success", user.Length > 0 ? "true" : "false", "username", user, "password", password);
    }

    public static void Logout()
    {
        Answer("OnLogout", "success", "true");
    }

    public static void Pay(Dictionary<string, string> args)
    {
        string paid = PayAnswersPaid ? "true" : "false";
        Answer("OnPay", "success", paid, "paid", paid, "order_id", Get(args, "order_id"), "tip", PayAnswersPaid ? "paid" : "not paid");
    }

    /// <summary>The SDK knows no extra methods, so every call is answered as unsupported.</summary>
    public static void CallMethod(string method, Dictionary<string, string> args)
    {
        Answer("OnMethod", "success", "false", "method", method, "tip", "unsupported");
    }

    public static void Final()
    {
        s_Receiver = null;
    }

    static string Get(Dictionary<string, string> args, string key)
    {
        string v;
        return args != null && args.TryGetValue(key, out v) && v != null ? v : "";
    }

    static void Answer(string name, params string[] keyValues)
    {
        GameObject receiver = s_Receiver == null ? null : GameObject.Find(s_Receiver);
        if (receiver == null) return;
        receiver.SendMessage("BeginUnityDictionary", name, SendMessageOptions.DontRequireReceiver);
        for (int i = 0; i + 1 < keyValues.Length; i += 2)
        {
            receiver.SendMessage("PushUnityDictionaryItem", keyValues[i] + "=" + keyValues[i + 1], SendMessageOptions.DontRequireReceiver);
        }
        receiver.SendMessage("EndUnityDictionary", name, SendMessageOptions.DontRequireReceiver);
    }
}
