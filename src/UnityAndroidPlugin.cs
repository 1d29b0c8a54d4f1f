/*
 * Connects the game to a Java class on Android for ads, sharing and rating. Start renames the
 * object, passes the ad unit ids and banner options, and then calls Load. Every later call goes
 * through the _android class set in Start, so none of them may run before Start. The methods that
 * take one string argument only write to the log.
 */
using UnityEngine;
using System;
using System.Collections;


public class UnityAndroidPlugin : MonoBehaviour
{
    public static UnityAndroidPlugin Instance;

    private AndroidJavaClass _android;

    [Header("Game infor:")]
    public string appId = "";
    public string appName = "Family Farm";

    [Header("Id Quang cao", order = 0)]
    [Header("---Admob Id", order = 1)]
    public string admobFullId = "YOUR_ADMOB_FULL_AD_UNIT_ID"; // full
    public string admobBannerId = "YOUR_ADMOB_BANNER_AD_UNIT_ID"; //banner
    public string fullId = " ";



    [Header("Other")]
    public bool IsTop;
    public bool IsSmartBanner;

    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Native code that uses UnitySendMessage finds its receiver by object name, so this rename
        // sets the name such messages need.
        gameObject.name = "IdtvPlugin";


        _android = new AndroidJavaClass("com.idtv.androidunity.MainActivity");

        // The banner id, full-screen id and fullId, then the banner type and position, are all
        // sent before Load is called.
        _android.CallStatic("SetAdmobInfor", admobBannerId, admobFullId, fullId);

        _android.CallStatic("SetBannerType", IsSmartBanner);
        _android.CallStatic("SetPosition", IsTop);

        _android.CallStatic("Load");


    }

    public void CallShareApp()
    {
        _android.CallStatic("ShareText");
    }

    public void CallShareImage()
    {
        // Given a relative name, CaptureScreenshot saves under persistentDataPath on mobile, which
        // is why the path is built from that folder.
        string path = System.IO.Path.Combine(Application.persistentDataPath, "Screenshot.png");
        Application.CaptureScreenshot("Screenshot.png");
        StartCoroutine(CallStaticNextFrame("ShareImage", path));
    }

    public void CallShareImageAndText()
    {
        // Points to the same file as CallShareImage, built by joining strings instead of with
        // Path.Combine.
        var filename = Application.persistentDataPath + "/Screenshot.png";
        Application.CaptureScreenshot("Screenshot.png");
        // A fixed invite line with a link, and a title, are sent along with the image.
        string httpurl = "Let's play now, and get something new! http://mp3.zing.vn/bai-hat/Hon-Que-Hien-Thuc/ZW60O0Z0.html";

        string title = "Game hay!";
        StartCoroutine(CallStaticNextFrame("ShareImageAndText", title, httpurl, filename));
    }

    // CaptureScreenshot writes the file at the end of the frame, so a share waits for the next one.
    IEnumerator CallStaticNextFrame(string methodName, params object[] args)
    {
        yield return null;
        // args is passed on as the parameter array, so the Java method receives each element as a
        // separate argument.
        _android.CallStatic(methodName, args);
    }

    public void RateApp()
    {
        _android.CallStatic("RateApp");
    }
    public void ShowFull()
    {
        _android.CallStatic("ShowFullAds");
    }

    public void ShowVideo()
    {
        _android.CallStatic("ShowVideoAds");
    }

    public void ShowBanner()
    {
        _android.CallStatic("ShowBannerAds");
    }

    public void HideBanner()
    {
        _android.CallStatic("HideBannerAds");
    }

    //////////// Mediation Ads ///////////////////
    public void AdsClick(String str)
    {
        Debug.Log("Ads Clicked");
    }

    public void VideoAdOpened(String str)
    {
        Debug.Log("VideoAdOpened");
    }
    public void VideoStarted(String str)
    {
        Debug.Log("VideoStarted");
    }
    public void VideoAdClosed(String str)
    {
        Debug.Log("VideoAdClosed");
    }
    public void VideoAdLeftApplication(String str)
    {
        Debug.Log("VideoAdLeftApplication");
    }
    public void VideoAdFailedToLoad(String str)
    {
        Debug.Log("VideoAdFailedToLoad");
    }

    public void onRewarded(String str)
    {
        Debug.Log("onRewarded");
    }

    public void VideoAdLoaded(String str)
    {
        Debug.Log("VideoAdLoaded");
    }
}
