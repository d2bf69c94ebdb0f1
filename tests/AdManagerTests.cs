using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdManagerTests : GameTest
{
    /// <summary>
    /// The singleton is created on first access on the GameManager object.
    /// </summary>
    private static AdManager Ads
    {
        get { return AdManager.Instance; }
    }

    /// <summary>
    /// Spends the loaded AdMob interstitial while AdMob has no fill, so its reload fails.
    /// </summary>
    private static void SpendAdMobInterstitial()
    {
        MobileAds.Fill = false;
        // Unity Ads and Vungle are emptied as well, so that ShowAd can take only the AdMob
        // interstitial.
        Advertisement.Fill = Vungle.Fill = false;
        Ads.ShowAd();
        Frames(1);
        // AdMob fill stays off, so the interstitial's reload after the close fails. Only the other
        // two networks are turned back on.
        Advertisement.Fill = Vungle.Fill = true;
    }

    [Fact]
    public void Start_InitialisesTheNetworks_AndLoadsBothBanners()
    {
        Assert.True(Ads.m_MobBannerLoaded);
        Assert.True(Ads.m_MobRectLoaded);
        Assert.True(Advertisement.IsReady());
        Assert.True(Vungle.isAdvertAvailable(AppConst.VungleAdIds[0]));
        Assert.True(Vungle.isAdvertAvailable(AppConst.VungleAdIds[1]));
        // m_MobRectSize is private, so the test reads it by reflection.
        AdSize rect = (AdSize)typeof(AdManager).GetField("m_MobRectSize", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Ads);
        Assert.Equal((206, 173), (rect.Width, rect.Height));
    }

    [Fact]
    public void BottomBanner_ReplacesTheBagPlaceholder_AndReloadsFiveSecondsAfterAFailedLoad()
    {
        // The bag window is opened first so that the placeholder the banner must hide exists.
        GameObject placeholder = WindowManager.Instance.OpenWindow<Window_Bag>(WindowName.Window_Bag).m_DownAd.gameObject;
        Ads.ShowBanner();
        Assert.True(Ads.m_ShowingBanner);
        Assert.False(placeholder.activeSelf);
        Ads.HideBanner();
        Assert.False(Ads.m_ShowingBanner);

        MobileAds.Fill = false;
        Ads.LoadAdMobBanner();
        // After one frame, the failed load has put the placeholder back.
        Frames(1);
        Assert.True(placeholder.activeSelf);
        MobileAds.Fill = true;
        // The five-second retry falls between these checks: the banner is still unloaded after
        // four more frames and loaded after two more.
        Frames(4);
        Assert.False(Ads.m_MobBannerLoaded);
        Frames(2);
        Assert.True(Ads.m_MobBannerLoaded);
        Assert.False(placeholder.activeSelf);

        // Straight after a new load the placeholder stays up; one frame later the banner is shown
        // in its place.
        Ads.LoadAdMobBanner();
        Ads.ShowBanner();
        Assert.True(placeholder.activeSelf);
        Frames(1);
        Assert.True(Ads.m_ShowingBanner);
        Assert.False(placeholder.activeSelf);
    }

    [Fact]
    public void CentreBanner_ReplacesThePauseAndResultPlaceholders_AndReloadsAfterAFailedLoad()
    {
        // One centre banner stands in for both windows, so both placeholders are opened and
        // checked together.
        GameObject pause = WindowManager.Instance.OpenWindow<Window_Pause>(WindowName.Window_Pause).m_MedAd.gameObject;
        GameObject result = WindowManager.Instance.OpenWindow<Window_Result>(WindowName.Window_Result).m_MedAd.gameObject;
        Ads.ShowRectBanner();
        Assert.True(Ads.m_ShowingRectBanner);
        Assert.False(pause.activeSelf || result.activeSelf);

        MobileAds.Fill = false;
        Ads.LoadAdmobRectBanner();
        Frames(1);
        Assert.True(pause.activeSelf && result.activeSelf);
        // Hiding the centre banner also hides both placeholders, not only the banner.
        Ads.HideRectBanner();
        Assert.False(Ads.m_ShowingRectBanner);
        Assert.False(pause.activeSelf || result.activeSelf);
        MobileAds.Fill = true;
        // Six frames cover the retry after the failed load, timed as in the bottom banner test.
        Frames(6);
        Assert.True(Ads.m_MobRectLoaded);

        Ads.LoadAdmobRectBanner();
        Ads.ShowRectBanner();
        Assert.True(pause.activeSelf && result.activeSelf);
        Frames(1);
        Assert.True(Ads.m_ShowingRectBanner);
        Assert.False(pause.activeSelf || result.activeSelf);
    }

    [Fact]
    public void ShowAd_PlaysAdMob_PausingTheGameUntilClosed_ThenLoadsTheNext()
    {
        // Emptying the other networks keeps ShowAd on AdMob.
        Advertisement.Fill = Vungle.Fill = false;
        Ads.ShowAd();
        Assert.Equal(0f, Time.timeScale);
        Frames(1);
        Assert.Equal(1f, Time.timeScale);
        // A second ShowAd pauses again, which needs the interstitial to have been reloaded after
        // the close.
        Ads.ShowAd();
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ShowAd_WithoutAdMob_PlaysUnityAds_AndTriesAdMobAgainTenSecondsLater()
    {
        // With AdMob spent and Vungle empty, ShowAd goes to Unity Ads, whose result arrives at the
        // next frame and resumes the game.
        SpendAdMobInterstitial();
        Vungle.Fill = false;
        Ads.ShowAd();
        Assert.Equal(0f, Time.timeScale);
        Frames(1);
        Assert.Equal(1f, Time.timeScale);

        // AdMob is refilled and Unity Ads emptied. Nine frames on, ShowAd still finds nothing to
        // play; after the tenth frame the AdMob retry has loaded.
        MobileAds.Fill = true;
        Advertisement.Fill = false;
        Frames(9);
        Ads.ShowAd();
        Assert.Equal(1f, Time.timeScale);
        Frames(1);
        Ads.ShowAd();
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ShowAd_WhenUnityAdsFails_FallsThroughToVunglesInterstitial()
    {
        SpendAdMobInterstitial();
        // The failed Unity Ads result arrives one frame later, and only then is Vungle played. Its
        // finish comes a frame after that, so time is still paused after the first frame.
        Advertisement.Result = ShowResult.Failed;
        string played = null;
        Action<string, AdFinishedEventArgs> record = (placementId, args) => played = placementId;
        Vungle.onAdFinishedEvent += record;
        Ads.ShowAd();
        Frames(1);
        Assert.Equal(0f, Time.timeScale);
        Frames(1);
        Vungle.onAdFinishedEvent -= record;
        Assert.Equal(AppConst.VungleAdIds[0], played);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ShowAd_DoesNothing_WhileAdsAreOff_OrWhenNoNetworkIsReady()
    {
        // With ads off, ShowAd leaves time running.
        GameDataManager.IsShowAd = false;
        Ads.ShowAd();
        Assert.Equal(1f, Time.timeScale);

        GameDataManager.IsShowAd = true;
        SpendAdMobInterstitial();
        // AdMob is spent and the other two are emptied, so no network is ready and nothing pauses.
        Advertisement.Fill = Vungle.Fill = false;
        Ads.ShowAd();
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// The rows are: Unity Ads filled and finished, filled but skipped, empty so that Vungle plays
    /// a completed view, and Vungle with an incomplete view. Only a finished or completed view
    /// pays, once.
    /// </summary>
    [Theory]
    [InlineData(true, ShowResult.Finished, true, 1)]
    [InlineData(true, ShowResult.Skipped, true, 0)]
    [InlineData(false, ShowResult.Finished, true, 1)]
    [InlineData(false, ShowResult.Finished, false, 0)]
    public void ShowRewardAd_PlaysUnityAdsElseVungle_AndRewardsOnlyAFinishedView(bool unityFilled, ShowResult shown, bool completed, int rewards)
    {
        Advertisement.Fill = unityFilled;
        Advertisement.Result = shown;
        Vungle.CompletedView = completed;
        int count = 0;
        Ads.ShowRewardAd(() => count++);
        Assert.Equal(0f, Time.timeScale);
        // Two frames cover either network's finish event and the resume.
        Frames(2);
        Assert.Equal(rewards, count);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ShowRewardAd_TellsThePlayer_WhenNoAdIsReady_OrTheLimitIsReached()
    {
        int count = 0;
        Advertisement.Fill = Vungle.Fill = false;
        // With both reward networks empty, the notice tells the player and time never stops.
        Ads.ShowRewardAd(() => count++);
        Assert.Equal("No ad is ready yet, please try again later.", NoticeText());
        Assert.Equal(1f, Time.timeScale);

        Advertisement.Fill = Vungle.Fill = true;
        // At AppConst.AdMaxCount the limit notice shows instead, even with ads ready, and no
        // reward follows.
        GameDataManager.AdCount = AppConst.AdMaxCount;
        Ads.ShowRewardAd(() => count++);
        Assert.Equal("You have watched all the ads there are for now.", NoticeText());
        Assert.Equal(1f, Time.timeScale);
        Frames(2);
        Assert.Equal(0, count);
    }

    [Fact]
    public void AdMobRewardHandlers_RewardAndResumeTheGame_AtTheNextUpdate()
    {
        int count = 0;
        // With Unity Ads and Vungle empty, the reward falls to AdMob. Its handlers are called by
        // hand, and the reward and the resume land only at the next frame.
        Advertisement.Fill = Vungle.Fill = false;
        Ads.ShowRewardAd(() => count++);
        GameManager.Instance.GameTimeScale(0f);
        Ads.OnMobReward(null, EventArgs.Empty);
        Ads.OnMobRewardClosed(null, EventArgs.Empty);
        Assert.Equal(0, count);
        Frames(1);
        Assert.Equal(1, count);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void GetAdMobID_IsTheUpperCaseMd5OfTheDevicesAndroidId()
    {
        Environment.SetEnvironmentVariable("ANDROID_ID", "abc");
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", AdManager.GetAdMobID());
        // Unsetting it again makes any later AndroidJavaObject throw, as with no device.
        Environment.SetEnvironmentVariable("ANDROID_ID", null);
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", AdManager.Md5Sum("abc"));
    }
}
