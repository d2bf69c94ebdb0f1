/// <summary>
/// The ad networks' ids: placeholders in each network's own form, to be replaced by the game's own.
/// </summary>
public static class AppConst
{
    public const string UnityAdId = "0000000";
    public const string UnityRewardPlaceId = "rewardedVideo";

    public const string VungleId = "000000000000000000000000";
    // Index 0 is the interstitial placement and index 1 the rewarded one.
    public static readonly string[] VungleAdIds = { "INTERSTITIAL-0000000", "REWARDED-0000000" };

    public const string MobBannerId = "ca-app-pub-0000000000000000/0000000000";
    public const string MobRectBannerId = "ca-app-pub-0000000000000000/0000000001";
    public const string MobInterstitialId = "ca-app-pub-0000000000000000/0000000002";

    // How many rewarded ads GameDataManager.AdCount allows.
    public const int AdMaxCount = 20;
}
