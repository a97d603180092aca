/*
 * Connects the game to a native store and ads plugin through one shared MonoBehaviour. Init
 * creates the object once, attaches an iap_apple component and runs DoInit, which passes the
 * object's name and callback method name to do_init and then sets the device id. Requests go out
 * as a command word plus a string through do_cmd. Replies come back as one space-separated string
 * to CallbackFromPlugin, which dispatches on the first word to purchase, device id, EEA and AdMob
 * handlers. The static fields device_id, obj_name and method_name, along with tokenisok on the
 * instance, hold the state shared across these calls.
 */
using System;
using UnityEngine;

public class iap : MonoBehaviour
{

    /// <summary>
    /// Set only by Init and holds the iap_apple component, typed as the base class.
    /// </summary>
    public static iap instance { get; private set; }

    /// <summary>
    /// Calling Init again after the first call returns at once. The new object is parented under
    /// GameApp.mInstance only when that exists and otherwise stays at the scene root.
    /// </summary>
    public static void Init()
    {
        if (instance != null)
            return;

        GameObject iap_obj = new GameObject("iap_apple");
        if (GameApp.mInstance != null)
            iap_obj.transform.parent = GameApp.mInstance.transform;

        instance = iap_obj.AddComponent<iap_apple>();
        instance.DoInit();
    }

    /// <summary>
    /// The base versions of the three plugin calls only log and return 0, so on an object of this
    /// base type, commands reach nothing.
    /// </summary>
    protected virtual int do_init(string obj, string method)
    {
        FWDebugUtil.Log("null func: do_init");
        return 0;
    }

    protected virtual int do_setcallback(string obj, string method)
    {
        FWDebugUtil.Log("null func: do_setcallback");
        return 0;
    }

    public virtual int do_cmd(string cmd, string param)
    {
        FWDebugUtil.Log("null func: do_cmd:" + cmd);
        return 0;
    }

    /// <summary>
    /// Returns device_id, not device_token.
    /// </summary>
    public static string GetDevToken()
    {
        return device_id;
    }

    /// <summary>
    /// Keeps this default until GenTstUUID or DoInit replaces it.
    /// </summary>
    public static string device_id = "PCUUID FOR TST";
    public static string device_token;
    /// <summary>
    /// Reads the cached id from dev_id.txt. On any read exception it builds "PC" plus the current
    /// time and writes it back, so later editor runs reuse it. An exception from that write is not
    /// caught here.
    /// </summary>
    public static void GenTstUUID()
    {
        string fname = xd_gameware.GetCachePath() + "dev_id.txt";
        try
        {
            device_id = System.IO.File.ReadAllText(fname);
        }
        catch (System.Exception ee)
        {
            FWDebugUtil.Exception(ee);
            device_id = "PC" + xd_gameware.GetCurTime();
            System.IO.File.WriteAllText(fname, device_id);
        }
        FWDebugUtil.Log("GenTstUUID:{0}", device_id);
    }

    /// <summary>
    /// In the editor only, a test id is generated first. obj_name must be set before do_init
    /// because it is the callback target passed to the plugin. In every case device_id is then
    /// overwritten with DeviceIdForAdmob.
    /// </summary>
    void DoInit()
    {
        if (Application.isEditor)
        {
            GenTstUUID();
            FWDebugUtil.Log("in API start, device_id:{0}", device_id);
        }
        else
        {
        }

        obj_name = gameObject.name;
        do_init(obj_name, method_name);
        OnAppRun();
        device_id = xd_gameware.DeviceIdForAdmob;
        FWDebugUtil.Log("do_init in device: {0}", device_id);
    }

    /// <summary>
    /// Set true by the "uuid" callback. Update checks it but does nothing with it.
    /// </summary>
    public bool tokenisok = false;
    // Update is called once per frame
    void Update()
    {

        if (!tokenisok)
        {

        }
    }

    public string getGUID()
    {
        return System.Guid.NewGuid().ToString();
    }

    public void getDebug()
    {
        do_cmd("getDebug", string.Empty);
    }

    public static bool sdkisok = false;
    /// <summary>
    /// The message is split on single spaces, so "buy_rst abc" gives ss[0]="buy_rst" and
    /// ss[1]="abc". Each branch but "prompt" reads ss[1], and some read ss[2] or ss[3], so the
    /// plugin must send that many words.
    /// </summary>
    public void CallbackFromPlugin(string str)
    {
        string[] ss = str.Split(' ');
        if (ss[0] == "prompt")
        {
        }
        else if (ss[0] == "buy_err")
        {
            FWDebugUtil.Log("IAP err:{0}", ss[1]);
            M5UI2DParent.CallOnEvent("IAP_RST_ERR", ss[1]);
        }
        else if (ss[0] == "buy_rst")
        {
            // Posts do_buy_rst to the lobby after 0.01 s, then records the bill and raises
            // IAP_RST_OK with AddBill's result and the raw payload.
            TimerMgr.PostEvent("do_buy_rst", 0.01f, GameLobbyCtrl.mInstance, null);
            FWDebugUtil.Log("IAP rst:{0}", ss[1]);
            string cmprst = xd_gameware.AddBill(ss[1]);
            M5UI2DParent.CallOnEvent("IAP_RST_OK", cmprst, ss[1]);
        }
        else if (ss[0] == "uuid")
        {
            bool getdev_ok = true;

            FWDebugUtil.Log("uuid rst:{0}", ss[1]);
            // The literal word "null" means the plugin had no id. The fallback GetDevToken returns
            // the current device_id, so that id is kept.
            if (ss[1] == "null")
            {
                String tmp_dev = GetDevToken();
                if (tmp_dev == null)
                    getdev_ok = false;
                else
                    device_id = tmp_dev;
            }
            else
            {
                device_id = ss[1];
            }

            if (getdev_ok)
            {
                FWDebugUtil.Log("**** final device_id:[{0}]", device_id);
                tokenisok = true;
            }
        }
        else if (ss[0] == "lang")
        {
            if (ss[1] == "zh-Hans")//zh-Hans  简体中文
            {
            }
            else if (ss[1] == "zh-Hant")//zh-Hant  繁体中文
            {
            }
        }
        else if (ss[0] == "debug")
        {
            if (ss[1] == "0")
            {
            }
            else if (ss[1] == "1")
            {
            }
        }
        else if (ss[0] == "head")
        {
            if (ss[1] != "fail")
            {
                FWDebugUtil.Log("head ok: {0}", ss[1]);
            }
            else
            {
                FWDebugUtil.Log("head fail!!!");
            }
        }
        else if (ss[0] == "eea")
        {
            if (ss[1] == "1")
            {
                // Only "1" changes the flag. Any other value leaves IsEEA as it was and only logs
                // it.
                GameGlobal.IsEEA = 1;
                M5UI2DParent.CallOnEvent("BLOCKFUN_FLUSH_EEA");
            }
            FWDebugUtil.Log("eea {0}", GameGlobal.IsEEA);
        }
        else if (ss[0] == "admob_banner")
        {
            // Each AdMob branch returns after logging if the ads object or its component is
            // missing, so the event is dropped. Failure events pass the error word ss[2] through.
            GameObject obj = GoogleAdMobMgr.GetGameObject();
            if(obj==null)
            {
                FWDebugUtil.Log("admob_banner notfoundobj");
                return;
            }

            GoogleMobileAdsComponent sc = GCOptimize.X_GetComponent<GoogleMobileAdsComponent>(obj);
            if (sc == null)
            {
                FWDebugUtil.Log("admob_banner notfoundobj");
                return;
            }

            if (ss[1] == "onAdLoaded")
                sc.HandleAdLoaded();
            else if (ss[1] == "onAdFailedToLoad")
                sc.HandleAdFailedToLoad(ss[2]);
            else if(ss[1]== "onAdOpened")
                sc.HandleAdOpened();
            else if(ss[1]== "onAdLeftApplication")
                sc.HandleAdLeftApplication();
            else if(ss[1]== "onAdClosed")
                sc.HandleAdClosed();
            else
                FWDebugUtil.Log("admob_banner unknown {0}", ss[1]);
        }
        else if (ss[0] == "admob_inters")
        {
            GameObject obj = GoogleAdMobMgr.GetGameObject();
            if (obj == null)
            {
                FWDebugUtil.Log("admob_inters notfoundobj");
                return;
            }

            GoogleMobileAdsComponent sc = GCOptimize.X_GetComponent<GoogleMobileAdsComponent>(obj);
            if (sc == null)
            {
                FWDebugUtil.Log("admob_inters notfoundobj");
                return;
            }

            if (ss[1] == "onAdLoaded")
                sc.HandleInterstitialLoaded();
            else if (ss[1] == "onAdFailedToLoad")
                sc.HandleInterstitialFailedToLoad(ss[2]);
            else if (ss[1] == "onAdOpened")
                sc.HandleInterstitialOpened();
            else if (ss[1] == "onAdLeftApplication")
                sc.HandleInterstitialLeftApplication();
            else if (ss[1] == "onAdClosed")
                sc.HandleInterstitialClosed();
            else
                FWDebugUtil.Log("admob_inters unknown {0}", ss[1]);
        }
        else if (ss[0] == "admob_reward")
        {
            GameObject obj = GoogleAdMobMgr.GetGameObject();
            if (obj == null)
            {
                FWDebugUtil.Log("admob_reward notfoundobj");
                return;
            }

            GoogleMobileAdsComponent sc = GCOptimize.X_GetComponent<GoogleMobileAdsComponent>(obj);
            if (sc == null)
            {
                FWDebugUtil.Log("admob_reward notfoundobj");
                return;
            }

            if (ss[1] == "onRewardedVideoAdLoaded")
                sc.HandleRewardBasedVideoLoaded();
            else if (ss[1] == "onRewardedVideoAdFailedToLoad")
                sc.HandleRewardBasedVideoFailedToLoad(ss[2]);
            else if (ss[1] == "onRewardedVideoAdOpened")
                sc.HandleRewardBasedVideoOpened();
            else if (ss[1] == "onRewardedVideoAdLeftApplication")
                sc.HandleRewardBasedVideoLeftApplication();
            else if (ss[1] == "onRewardedVideoAdClosed")
                sc.HandleRewardBasedVideoClosed();
            else if (ss[1] == "onRewardedVideoStarted")
                sc.HandleRewardBasedVideoStarted();
            else if (ss[1] == "onRewardedVideoCompleted")
                sc.HandleRewardBasedVideoCompleted();
            else if (ss[1] == "onRewarded")
                sc.HandleRewardBasedVideoRewarded(ss[2], ss[3]);
            else
                FWDebugUtil.Log("admob_reward unknown {0}", ss[1]);
        }
        else
        {
            // Unrecognised keywords log the whole raw string.
            FWDebugUtil.Log("unknown rst:{0}", str);
        }
    }

    public void StartLogin()
    {
        this.do_cmd("login", string.Empty);
    }

    public void clearAllNotification()
    {
        do_cmd("cancelalert", string.Empty);
    }

    /// <summary>
    /// A sec of zero or less is ignored. Otherwise the parameter is "sec msg", for example 60 and
    /// "hi" give "60 hi".
    /// </summary>
    public void AlertMsg(int sec, string msg)
    {
        if (sec > 0)
        {
            do_cmd("alert", sec + " " + msg);
        }
    }

    public void SwitchAccount()
    {
        do_cmd("switch", string.Empty);
    }

    /// <summary>
    /// Does not go through the plugin. It records the bill and raises IAP_RST_OK the same way the
    /// "buy_rst" callback does.
    /// </summary>
    public void BuyItem(string itemName)
    {
        //商城购买登记
        string cmprst = xd_gameware.AddBill(itemName);
        M5UI2DParent.CallOnEvent("IAP_RST_OK", cmprst, itemName);
    }

    public void Restore()
    {
        this.do_cmd("restore", string.Empty);
    }

    public void ShowShop()
    {
        // A fresh GUID is generated for each call.
        do_cmd("shop", getGUID());
    }

    public static void OnAppRun()
    {
    }

    void OnApplicationPause(bool pause)
    {
    }

    void OnDestroy()
    { }

    /// <summary>
    /// Empty until DoInit copies the GameObject's name into it, which is "iap_apple" when created
    /// by Init.
    /// </summary>
    public static string obj_name = string.Empty;
    /// <summary>
    /// Must match the name of CallbackFromPlugin, because do_init hands it to the plugin as the
    /// method to call back.
    /// </summary>
    public static string method_name = "CallbackFromPlugin";
}
