/*
 * Runs the game's ads across Google Mobile Ads, Unity Ads and Vungle. Init starts the SDKs and
 * preloads a bottom banner, a centred rectangle banner and an interstitial. The Show methods use
 * whichever network has an ad ready and pause the game with GameTimeScale(0) until a close or
 * finish handler sets it back to 1. Google event handlers only enqueue an ADMobInfo value, and
 * Update drains that queue to retry failed loads, resume play or toggle banners. While a wanted
 * banner isn't loaded, placeholders in the bag, pause and result windows show instead. Init must
 * run before any Show or Hide call.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Assigned only by Instance, on first access.
    /// </summary>
    private static AdManager m_Instance;
    /// <summary>
    /// Set by ShowRewardAd and cleared by ShowAd. It runs when a Unity ad finishes, a Vungle view
    /// completes or a queued Reward event arrives, and the Unity and Vungle paths clear it after
    /// running it.
    /// </summary>
    private Action m_FinishCallBack;
    /// <summary>
    /// Fallback that HandleShowResult runs once when a Unity ad fails: NormalUnityFailed for
    /// ShowAd, RewardUnityFailed for ShowRewardAd.
    /// </summary>
    private Action m_UnityAdFailedCallBack;
    /// <summary>
    /// Run and then cleared by the Vungle finish handler when a view ends without being completed.
    /// </summary>
    private Action m_FailedCallBack;
    /// <summary>
    /// Recreated by each LoadAdmobInter call, which destroys the previous instance first.
    /// </summary>
    private InterstitialAd m_MobInterstitial;

    internal BannerView m_MobRectBanner;
    internal BannerView m_MobBanner;

    /// <summary>
    /// Computed once in Init from screen density and canvas scale, so it must be set before
    /// LoadAdmobRectBanner runs.
    /// </summary>
    private AdSize m_MobRectSize;
    private AdSize m_MobBannerSize;

    // 广告队列
    private Queue<ADMobInfo> m_AdmobInfos = new Queue<ADMobInfo>();

    /// <summary>
    /// Reset to false whenever an interstitial or reward ad closes, is skipped or finishes.
    /// </summary>
    internal bool m_PlayingAd = false;
    /// <summary>
    /// Each Load method resets its flag to false before requesting, and only the queued loaded
    /// events in Update set it to true, so the Show methods fall back to placeholders in between.
    /// </summary>
    internal bool m_MobRectLoaded = false;
    internal bool m_MobBannerLoaded = false;//加载是否成功
    /// <summary>
    /// Wanted visibility, kept even while the banner isn't loaded so that Update can show the
    /// banner once its loaded event arrives.
    /// </summary>
    internal bool m_ShowingBanner = false;//展示底部
    internal bool m_ShowingRectBanner = false;//展示中间


    private AdRequest m_Request;

    private int m_Timer;

    public static AdManager Instance
    {
        get
        {
            //创建Instance实例
            if (m_Instance == null)
            {
                // First access adds the component to GameManager's object, so GameManager.Instance
                // must exist by then; Unity then calls Update on it every frame.
                m_Instance = GameManager.Instance.gameObject.AddComponent<AdManager>();
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Runs each frame on Unity's main thread and acts on the Google ad events that handlers
    /// queued, so window and time-scale calls happen here rather than inside SDK callbacks. The
    /// lock is held while draining, so handlers can't enqueue mid-loop; every queued event is
    /// handled in arrival order within one frame.
    /// </summary>
    void Update()
    {
        lock (m_AdmobInfos)
        {
            while (m_AdmobInfos.Count > 0)
            {
                ADMobInfo info = m_AdmobInfos.Dequeue();
                Debug.Log("m_AdmobInfos.Dequeue" + info);
                switch (info)
                {
                    case ADMobInfo.InterFailedToLoad:
                        // A failed interstitial is retried 10 seconds later; a new failure queues
                        // another retry, so retries repeat until one loads.
                        CoroutineManager.Instance.DelayStart(10f, () =>
                        {
                            LoadAdmobInter();
                        });
                        break;
                    case ADMobInfo.InterClosed:
                        // Resumes play and preloads the next interstitial right away so ShowAd has
                        // one ready next time.
                        GameManager.Instance.GameTimeScale(1);
                        LoadAdmobInter();
                        m_PlayingAd = false;
                        break;
                    case ADMobInfo.RewardClosed:
                        GameManager.Instance.GameTimeScale(1);
                        m_PlayingAd = false;
                        break;
                    case ADMobInfo.Reward:
                        // The callback is not cleared here; the next ShowAd or ShowRewardAd
                        // replaces it.
                        if (m_FinishCallBack != null)
                        {
                            m_FinishCallBack();
                        }
                        break;
                    case ADMobInfo.RectBannerLoaded:
                        Debug.Log("rect 加载广告成功");
                        m_MobRectLoaded = true;
                        // Shows the real rectangle only if ShowRectBanner asked for it, hiding the
                        // placeholders it replaces; otherwise the freshly loaded banner stays
                        // hidden.
                        if (m_ShowingRectBanner)
                        {
                            HideRectAd();
                            m_MobRectBanner.Show();
                        }
                        else
                        {
                            m_MobRectBanner.Hide();
                        }
                        break;
                    case ADMobInfo.RectBannerFailedToLoad:
                        Debug.Log("rect 加载广告失败");
                        m_MobRectLoaded = false;
                        // Retries after 5 seconds and shows the placeholders meanwhile; ShowRectAd
                        // only touches pause or result windows that are open.
                        CoroutineManager.Instance.DelayStart(5f, () =>
                        {
                            LoadAdmobRectBanner();
                        });
                        ShowRectAd();
                        break;
                    case ADMobInfo.BannerLoaded:
                        Debug.Log(" 加载底部广告成功");
                        m_MobBannerLoaded = true;
                        if (m_ShowingBanner)
                        {
                            m_MobBanner.Show();
                        }
                        else
                        {
                            m_MobBanner.Hide();
                        }
                        // The bottom placeholder is hidden once the banner loads, whether or not
                        // the banner is wanted.
                        HideDownAd();
                        break;
                    case ADMobInfo.BannerFailedToLoad:
                        Debug.Log(" 加载底部广告失败");
                        m_MobBannerLoaded = false;
                        // Same 5-second retry for the bottom banner, with the bag placeholder
                        // shown until it loads.
                        CoroutineManager.Instance.DelayStart(5f, () =>
                        {
                            LoadAdMobBanner();
                        });
                        ShowDownAd();
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Banner sizes are computed before the Load calls because LoadAdmobRectBanner reads
    /// m_MobRectSize. Vungle placement 0 serves interstitial fallbacks in ShowAd and placement 1
    /// serves rewarded fallbacks in ShowRewardAd.
    /// </summary>
    public void Init()
    {
        //初始化unity广告
        Advertisement.Initialize(AppConst.UnityAdId, false);
        //初始化google广告
        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");

        m_Request = new AdRequest.Builder().Build();

        // Divides by dpi/160 to turn physical pixels into density-independent units. At 480 dpi
        // with a canvas scale factor of 1, the rectangle is 620/3 by 520/3, giving 206 x 173. A
        // device reporting 0 dpi (density unknown) is taken at the 160 dpi baseline.
        float dpi = (Screen.dpi > 0 ? Screen.dpi : 160)/160;
        m_MobRectSize = new AdSize((int)(620f* UIRoot.Instance.m_Canvas.scaleFactor/ dpi), (int)(520f* UIRoot.Instance.m_Canvas.scaleFactor /  dpi));
        m_MobBannerSize = AdSize.Banner;

        //初始化数据
        LoadAdMobBanner();
        LoadAdmobRectBanner();

        LoadAdmobInter();

        Vungle.onAdFinishedEvent += onVungleAdFinishedEvent;

        Vungle.init(AppConst.VungleId, AppConst.VungleAdIds);
        Vungle.loadAd(AppConst.VungleAdIds[0]);
        Vungle.loadAd(AppConst.VungleAdIds[1]);
    }

    /// <summary>
    /// Builds a new default request, with no targeting, for each load call.
    /// </summary>
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    /// <summary>
    /// Shows the placeholders first and records the wish. If the rectangle hasn't loaded, the
    /// placeholders stay up and Update swaps in the banner later; otherwise they are hidden again
    /// and the banner is shown at once.
    /// </summary>
    public void ShowRectBanner()
    {
        Debug.Log("ShowRectBanner"+ m_ShowingRectBanner);
        ShowRectAd();
        m_ShowingRectBanner = true;
        if (!m_MobRectLoaded)
        {
            //不展示失败
            Debug.Log("ShowRectBanner return");
            return;
        }

        HideRectAd();
        m_MobRectBanner.Show();
    }

    /// <summary>
    /// Hides both the banner and the placeholders and clears the wish, so a later load keeps the
    /// banner hidden. It needs m_MobRectBanner, which Init creates.
    /// </summary>
    public void HideRectBanner()
    {
        Debug.Log("HideRectBanner");
        m_MobRectBanner.Hide();
        m_ShowingRectBanner = false;
        HideRectAd();
    }

    /// <summary>
    /// Same flow as ShowRectBanner for the bottom banner and the bag window's placeholder.
    /// </summary>
    public void ShowBanner()
    {
        Debug.Log("ShowBanner");
        ShowDownAd();
        m_ShowingBanner = true;
        if (!m_MobBannerLoaded)
        {
            Debug.Log("ShowBanner return");
            return;
        }
        m_MobBanner.Show();
        HideDownAd();
    }

    public void HideBanner()
    {
        Debug.Log("HideBanner");
        m_MobBanner.Hide();
        m_ShowingBanner = false;
        HideDownAd();
    }

    /// <summary>
    /// Resets the loaded flag, replaces any existing bottom banner with a new one and requests an
    /// ad. The view is hidden at once so it stays hidden until the queued BannerLoaded event
    /// applies the wanted state. The 5-second retry after a failure also calls this.
    /// </summary>
    public void LoadAdMobBanner()
    {
        Debug.Log("LoadAdMobBanner");
        m_MobBannerLoaded = false;
        //加载广告前先销毁
        if (m_MobBanner != null)
        {
            m_MobBanner.Destroy();
        }
        m_MobBanner = new BannerView(AppConst.MobBannerId, m_MobBannerSize, AdPosition.Bottom);
        // Register for ad events.
        m_MobBanner.OnAdLoaded += OnMobBannerLoaded;
        m_MobBanner.OnAdFailedToLoad += OnMobBannerFailedToLoad;
        // Load a banner ad.
        m_MobBanner.LoadAd(CreateAdRequest());
        //加载完隐藏
        m_MobBanner.Hide();
    }

    /// <summary>
    /// Same cycle for the centred rectangle, sized by m_MobRectSize from Init.
    /// </summary>
    public void LoadAdmobRectBanner()
    {
        Debug.Log("LoadAdmobRectBanner");
        m_MobRectLoaded = false;
        //加载广告前先销毁
        if (m_MobRectBanner != null)
        {
            m_MobRectBanner.Destroy();
        }
        m_MobRectBanner = new BannerView(AppConst.MobRectBannerId, m_MobRectSize, AdPosition.Center);
        // Register for ad events.
        m_MobRectBanner.OnAdLoaded += OnMobRectBannerLoaded;
        m_MobRectBanner.OnAdFailedToLoad += OnMobRectBannerFailedToLoad;
        // Load a banner ad.
        m_MobRectBanner.LoadAd(CreateAdRequest());
        //加载完隐藏
        m_MobRectBanner.Hide();
    }

    /// <summary>
    /// Destroys and recreates the interstitial so each load uses a fresh object; its close and
    /// failure events feed the queue handled in Update. Called from Init, after each close and 10
    /// seconds after a failed load.
    /// </summary>
    private void LoadAdmobInter()
    {
        Debug.Log("Load AdMob Inter");
        //加载广告前先销毁
        if (m_MobInterstitial != null)
        {
            m_MobInterstitial.Destroy();
        }
        // Initialize an InterstitialAd.
        m_MobInterstitial = new InterstitialAd(AppConst.MobInterstitialId);
        m_MobInterstitial.OnAdClosed += OnMobInterClosed;
        m_MobInterstitial.OnAdFailedToLoad += OnMobInterFailedToLoad;
        // Load the interstitial with the request.
        m_MobInterstitial.LoadAd(CreateAdRequest());
    }

    /// <summary>
    /// Plays an interstitial when ads are enabled, trying Google first, then Unity's default
    /// placement, then Vungle placement 0. Both callbacks are cleared first so an earlier reward
    /// callback can't fire when this ad finishes. If no network is ready it returns without
    /// pausing; otherwise GameTimeScale(0) pauses play until a close or finish handler resumes it.
    /// </summary>
    public void ShowAd()
    {
        Debug.Log("ShowAd");

        if (!GameDataManager.IsShowAd)
            return;

        m_UnityAdFailedCallBack = m_FinishCallBack = null;
        if (m_MobInterstitial.IsLoaded())
        {
            m_MobInterstitial.Show();
        }
        else if (Advertisement.IsReady())
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            // If Unity reports Failed, HandleShowResult runs this to try Vungle instead.
            m_UnityAdFailedCallBack = () => NormalUnityFailed();
            Advertisement.Show(options);
        }
        else if (Vungle.isAdvertAvailable(AppConst.VungleAdIds[0]))
        {
            Vungle.playAd(AppConst.VungleAdIds[0]);
        }
        else
        {
            return;
        }

        GameManager.Instance.GameTimeScale(0);
    }

    /// <summary>
    /// Fallback after a failed Unity interstitial: plays Vungle placement 0 if it is available,
    /// otherwise resumes the game that ShowAd paused.
    /// </summary>
    private void NormalUnityFailed()
    {
        if (Vungle.isAdvertAvailable(AppConst.VungleAdIds[0]))
        {
            Vungle.playAd(AppConst.VungleAdIds[0]);
        }
        else
        {
            GameManager.Instance.GameTimeScale(1);
        }
    }

    /// <summary>
    /// Acts only when the bag window exists and is active, showing its bottom placeholder and
    /// enabling the component together.
    /// </summary>
    private void ShowDownAd()
    {
        Window_Bag window = WindowManager.Instance.GetWindow<Window_Bag>(WindowName.Window_Bag);
        if (window && window.gameObject.activeSelf)
        {
            window.m_DownAd.Show();
            window.m_DownAd.enabled = true;
        }
    }

    /// <summary>
    /// Reverses ShowDownAd under the same open-window check.
    /// </summary>
    private void HideDownAd()
    {
        Window_Bag window = WindowManager.Instance.GetWindow<Window_Bag>(WindowName.Window_Bag);
        if (window && window.gameObject.activeSelf)
        {
            window.m_DownAd.Hide();
            window.m_DownAd.enabled = false;
        }
    }

    /// <summary>
    /// Shows the middle placeholder in the pause and result windows, each only if that window
    /// exists and is active, so either, both or neither may change.
    /// </summary>
    private void ShowRectAd()
    {
        Window_Pause pauseWindow = WindowManager.Instance.GetWindow<Window_Pause>(WindowName.Window_Pause);
        if (pauseWindow && pauseWindow.gameObject.activeSelf)
        {
            pauseWindow.m_MedAd.Show();
            pauseWindow.m_MedAd.enabled = true;
        }
        Window_Result resultWindow = WindowManager.Instance.GetWindow<Window_Result>(WindowName.Window_Result);
        if (resultWindow && resultWindow.gameObject.activeSelf)
        {
            resultWindow.m_MedAd.Show();
            resultWindow.m_MedAd.enabled = true;
        }
    }

    /// <summary>
    /// Hides the same placeholders under the same checks.
    /// </summary>
    private void HideRectAd()
    {
        Window_Pause pauseWindow = WindowManager.Instance.GetWindow<Window_Pause>(WindowName.Window_Pause);
        if (pauseWindow && pauseWindow.gameObject.activeSelf)
        {
            pauseWindow.m_MedAd.Hide();
            pauseWindow.m_MedAd.enabled = false;
        }
        Window_Result resultWindow = WindowManager.Instance.GetWindow<Window_Result>(WindowName.Window_Result);
        if (resultWindow && resultWindow.gameObject.activeSelf)
        {
            resultWindow.m_MedAd.Hide();
            resultWindow.m_MedAd.enabled = false;
        }
    }

    /// <summary>
    /// Result callback for both Unity placements. Finished resumes play and runs the reward
    /// callback once. Skipped resumes without the reward. Failed keeps the game paused and hands
    /// over to the stored fallback, which either plays Vungle or resumes.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        Debug.Log("OnUnityInter event received." + result);
        switch (result)
        {
            case ShowResult.Finished:
                GameManager.Instance.GameTimeScale(1);
                if (m_FinishCallBack != null)
                {
                    m_FinishCallBack();
                }
                m_FinishCallBack = null;
                m_PlayingAd = false;
                break;
            case ShowResult.Skipped:
                GameManager.Instance.GameTimeScale(1);
                m_PlayingAd = false;
                break;
            case ShowResult.Failed:
                if (m_UnityAdFailedCallBack != null)
                {
                    m_UnityAdFailedCallBack();
                }
                m_UnityAdFailedCallBack = null;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// This and each other Google handler below only enqueue an event under the lock; Update does
    /// the work on its next frame.
    /// </summary>
    public void OnMobInterFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("OnMobInterFailedToLoad  插屏广告失败 " + args.Message);
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.InterFailedToLoad);
        }
    }


    public void OnMobInterClosed(object sender, EventArgs args)
    {
        Debug.Log("OnMobInterClosed");
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.InterClosed);
        }
    }

    /// <summary>
    /// The RewardClosed and Reward events queued by these two handlers make Update resume play and
    /// run the reward callback.
    /// </summary>
    public void OnMobRewardClosed(object sender, EventArgs args)
    {
        Debug.Log("OnMobRewardClosed");
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.RewardClosed);
        }
    }

    public void OnMobReward(object sender, EventArgs args)
    {
        Debug.Log("OnMobReward" + sender + "args " + args.ToString());
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.Reward);
        }
    }

    public void OnMobRectBannerLoaded(object sender, EventArgs args)
    {
        Debug.Log("OnMobRectBannerLoaded 方块广告加载成功 ");
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.RectBannerLoaded);
        }
    }

    public void OnMobRectBannerFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("OnMobRectBannerFailedToLoad 方块广告加载失败 " + args.Message);
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.RectBannerFailedToLoad);
        }
    }

    public void OnMobBannerLoaded(object sender, EventArgs args)
    {
        Debug.Log("OnMobBannerLoaded  广告加载成功 ");
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.BannerLoaded);
        }
    }

    public void OnMobBannerFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("OnMobBannerFailedToLoad 广告加载失败： " + args.Message);
        //让Update接收到回调
        lock (m_AdmobInfos)
        {
            m_AdmobInfos.Enqueue(ADMobInfo.BannerFailedToLoad);
        }
    }

    /// <summary>
    /// Handles the end of either Vungle placement. It always resumes play, runs and clears the
    /// finish callback on a completed view or the failed callback otherwise, then clears
    /// m_PlayingAd.
    /// </summary>
    public void onVungleAdFinishedEvent(string placeId, AdFinishedEventArgs arg)
    {
        Debug.Log(placeId + " onVungleAdFinishedEvent event received." + "IsCompletedView:" + arg.IsCompletedView + "TimeWatched:" + arg.TimeWatched + "WasCallToActionClicked:" + arg.WasCallToActionClicked);
        GameManager.Instance.GameTimeScale(1);
        if (arg.IsCompletedView)
        {
            if (m_FinishCallBack != null)
            {
                m_FinishCallBack();
            }
            m_FinishCallBack = null;
        }
        else
        {
            if (m_FailedCallBack != null)
            {
                m_FailedCallBack();
            }
            m_FailedCallBack = null;
        }
        m_PlayingAd = false;
    }

    /// <summary>
    /// Works on Android only: reads ANDROID_ID from Settings.Secure through the JNI bridge, using
    /// the current activity's content resolver, and returns its MD5 as 32 uppercase hex characters.
    /// </summary>
    public static string GetAdMobID()
    {
        AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject obj_resolver = obj_Activity.Call<AndroidJavaObject>("getContentResolver");
        AndroidJavaObject obj_Secure = new AndroidJavaObject("android.provider.Settings$Secure");
        string androidId = obj_Secure.CallStatic<string>("getString", obj_resolver, "android_id");

        return Md5Sum(androidId).ToUpper();
    }

    /// <summary>
    /// md5加密，32位小写
    /// </summary>
    public static string Md5Sum(string strToEncrypt)
    {
        // Hashes the UTF-8 bytes and writes each of the 16 hash bytes as two lowercase hex digits,
        // padding single digits: byte 10 converts to "a" and pads to "0a". The result is always 32
        // characters, and null input throws from GetBytes.
        UTF8Encoding ue = new UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);
        string hashString = string.Empty;
        for (int i = 0; i < hashBytes.Length; i++)
        {
            hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }
        return hashString.PadLeft(32, '0');
    }


    /// <summary>
    /// Shows a limit dialog once GameDataManager.AdCount reaches AppConst.AdMaxCount. Otherwise it
    /// stores the callback and prefers Unity's reward placement, with RewardUnityFailed as the
    /// failure fallback, or calls RewardUnityFailed directly. If that finds no ad, it has already
    /// resumed play and shown the not-ready dialog, so the method returns without pausing.
    /// </summary>
    public void ShowRewardAd(Action FinishCallBack)
    {
        if (GameDataManager.AdCount >= AppConst.AdMaxCount)
        {
            WindowManager.Instance.OpenWindow<Window_CW>(WindowName.Window_CW).ShowADMaxConfirm();
            return;
        }
        m_FinishCallBack = FinishCallBack;
        if (Advertisement.IsReady(AppConst.UnityRewardPlaceId))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            m_UnityAdFailedCallBack = () => RewardUnityFailed();
            Advertisement.Show(AppConst.UnityRewardPlaceId, options);
        }
        else
        {
            if (!RewardUnityFailed())
            {
                return;
            }
        }
        GameManager.Instance.GameTimeScale(0);
    }

    /// <summary>
    /// Tries Vungle placement 1 and pauses play. If that placement isn't available, it resumes
    /// play, shows the not-ready dialog and returns false. When called as the Unity failure
    /// fallback, its result is discarded.
    /// </summary>
    private bool RewardUnityFailed()
    {
        if (Vungle.isAdvertAvailable(AppConst.VungleAdIds[1]))
        {
            Vungle.playAd(AppConst.VungleAdIds[1]);
            GameManager.Instance.GameTimeScale(0);
        }
        else
        {
            GameManager.Instance.GameTimeScale(1);
            WindowManager.Instance.OpenWindow<Window_CW>(WindowName.Window_CW).ShowAdNotReady();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Google ad events passed from the handlers to Update through the queue.
    /// </summary>
    private enum ADMobInfo
    {
        InterFailedToLoad,//插屏加载失败
        InterClosed,//插屏关闭
        RewardClosed,//奖励关闭
        Reward,//奖励
        RectBannerLoaded,//显示方块广告
        RectBannerFailedToLoad,//方块广告加载失败
        BannerLoaded,//展示底部广告
        BannerFailedToLoad//底部广告加载失败
    }
}
