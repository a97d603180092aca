// Stand-in for the native store plug-in that iap_apple talks to. It answers as the real one does,
// through GameObject.Find(obj).SendMessage(method, text); a purchase or a restore always answers
// unpaid and nobody is signed in. The other commands are only logged.
using UnityEngine;

public static class StorePlugin
{
    static string mObject;
    static string mMethod;

    public static int Init(string obj, string method)
    {
        mObject = obj;
        mMethod = method;
        return 0;
    }

    public static int Command(string cmd, string param)
    {
        if (cmd == "shop" || cmd == "restore")
            Answer("buy_err unpaid");
        else if (cmd == "login")
            Answer("uuid null");
        else
            Debug.Log("store plug-in: " + cmd + " " + param);
        return 0;
    }

    static void Answer(string text) => GameObject.Find(mObject).SendMessage(mMethod, text);
}
