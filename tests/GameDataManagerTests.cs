/*
 * Tests the static game data helpers: item lookup, the tip balance stored under the TipCount
 * preference, per-step tip unlocks, mission tip indexing and jump timing. Some tests also check
 * side effects, reading the open bag's tip label or the notice text after a call.
 */
using UnityEngine;
using Xunit;

public class GameDataManagerTests : GameTest
{
    private static Window_Bag OpenBag()
    {
        return WindowManager.Instance.OpenWindow<Window_Bag>(WindowName.Window_Bag);
    }

    [Fact]
    public void GetItemInfo_GivesAKnownItemsTypeAndSprite_AndNullForAnUnknownOne()
    {
        ItemInfo key = GameDataManager.GetItemInfo("Key");
        Assert.Equal(ItemType.Tool, key.m_Type);
        Assert.NotNull(key.m_Sprite);
        Assert.Null(GameDataManager.GetItemInfo("Nothing"));
    }

    [Fact]
    public void UseTip_ChargesTheBalance_AndRefreshesTheBag()
    {
        // Seeding the preference directly sets the balance that TipCount reads back.
        PlayerPrefs.SetInt("TipCount", 3);
        Window_Bag bag = OpenBag();
        Assert.True(GameDataManager.UseTip(2));
        Assert.Equal(1, GameDataManager.TipCount);
        Assert.Equal("1", bag.m_TipCount.text);
    }

    [Fact]
    public void UseTip_OnlyChecksWithoutReduce_AndWhenShortRefusesAndOpensTheShopPrompt()
    {
        PlayerPrefs.SetInt("TipCount", 2);
        // Passing false only checks that 2 can be paid, so the balance stays 2, and the refused
        // request for 3 leaves it there too.
        Assert.True(GameDataManager.UseTip(2, false));
        Assert.False(GameDataManager.UseTip(3));
        Assert.Equal(2, GameDataManager.TipCount);
        Assert.Equal("Not enough tips. Get more in the shop?", NoticeText());
    }

    [Fact]
    public void UnlockTip_UnlocksOnlyWhatThePlayerCanPayFor()
    {
        PlayerPrefs.SetInt("TipCount", 1);
        Assert.True(GameDataManager.UnlockTip("3-1", 1));
        Assert.True(GameDataManager.IsUnlockTip("3-1"));
        // The one tip was spent on 3-1, so 3-2 at the same cost fails and stays locked, while
        // SetUnlockTip marks it without any payment.
        Assert.False(GameDataManager.UnlockTip("3-2", 1));
        Assert.False(GameDataManager.IsUnlockTip("3-2"));
        GameDataManager.SetUnlockTip("3-2");
        Assert.True(GameDataManager.IsUnlockTip("3-2"));
    }

    [Fact]
    public void RewardTip_AddsTips_ShowsTheReward_AndRefreshesAnOpenBag()
    {
        PlayerPrefs.SetInt("TipCount", 1);
        Window_Bag bag = OpenBag();
        GameDataManager.RewardTip(2);
        Assert.Equal(3, GameDataManager.TipCount);
        Assert.Equal("3", bag.m_TipCount.text);
        Assert.Equal("You got 2 tips!", NoticeText());
    }

    [Fact]
    public void MissionTipIndexes_FollowTheUnlockedAndCompletedSteps()
    {
        Mission mission = new Mission(MissionName.Mission1, 4);
        MissionManager.Instance.m_MissionNow = mission;
        GameDataManager.SetUnlockTip("1-1");
        GameDataManager.SetUnlockTip("1-3");
        GameDataManager.SetUnlockTip("1-4");
        // A four-step mission with tips 1, 3 and 4 unlocked and steps 1 and 2 done.
        mission.m_StepComplete[1] = mission.m_StepComplete[2] = true;

        int[] unlock = GameDataManager.getMissionTipUnlock();
        Assert.Equal(new[] { 1, 3, 4 }, unlock);
        Assert.Equal(1, GameDataManager.GetMissionFirstTipIndex(unlock));
        Assert.Equal(3, GameDataManager.getMissionNextTipIndex(1));
        // After step 1, the next unlocked tip is 3 and the next locked one is 2; after 2, steps 3
        // and 4 are both unlocked, so 0 comes back.
        Assert.Equal(2, GameDataManager.getMissionNextLockTipIndex(1));
        Assert.Equal(0, GameDataManager.getMissionNextLockTipIndex(2));

        mission.m_StepComplete[3] = mission.m_StepComplete[4] = true;
        // With every step done, the first index moves to 2 and no next tip remains, which also
        // returns 0.
        Assert.Equal(2, GameDataManager.GetMissionFirstTipIndex(unlock));
        Assert.Equal(0, GameDataManager.getMissionNextTipIndex(0));
    }

    [Fact]
    public void GetJumpTime_UsesTheLargerAxisDistanceAt320UnitsPerSecond()
    {
        // The time is the larger axis distance over 320: 640 / 320 = 2, a dy of -160 counts as 160
        // for 0.5, and equal points give 0.
        Assert.Equal(2f, GameDataManager.getJumpTime(new Vector3(0f, 0f, 0f), new Vector3(640f, 100f, 0f)));
        Assert.Equal(0.5f, GameDataManager.getJumpTime(new Vector3(0f, 0f, 0f), new Vector3(10f, -160f, 0f)));
        Assert.Equal(0f, GameDataManager.getJumpTime(new Vector3(1f, 1f, 0f), new Vector3(1f, 1f, 0f)));
    }
}
