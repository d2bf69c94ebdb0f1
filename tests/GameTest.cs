using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The game's singletons are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game once, as the example does. Each test then begins with every network filled, the
/// game running, and the loads and retries left by earlier tests settled.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        if (GameManager.Instance == null)
        {
            new GameObject("GameManager").AddComponent<GameManager>();
        }
        MobileAds.Fill = Advertisement.Fill = Vungle.Fill = Vungle.CompletedView = true;
        Advertisement.Result = ShowResult.Finished;
        GameDataManager.IsShowAd = true;
        GameDataManager.AdCount = 0;
        Time.timeScale = 1f;
        Frames(11);
    }

    protected static void Frames(int count, float seconds = 1f)
    {
        for (int i = 0; i < count; i++)
        {
            PlayerLoop.RunFrame(seconds);
        }
    }

    protected static string NoticeText()
    {
        return WindowManager.Instance.GetWindow<Window_CW>(WindowName.Window_CW).m_Text.text;
    }
}
