/*
 * Holds the game's persistent state as static properties over PlayerPrefs, each a key with a
 * default, plus a bag-item table read from the gamedatas bundle on first use. Tip unlocks are
 * stored per mission step under keys like "3-2". The hint count is spent through UseTip and added
 * through RewardTip, both of which refresh an open bag window. The mission helpers scan the
 * current mission's steps 1 to m_StepMax for unlocked, incomplete or locked ones. getJumpTime
 * turns a 2D distance into a duration.
 */
using System.Collections.Generic;
using UnityEngine;

public static class GameDataManager
{
    /// <summary>
    /// Keyed by an item's first text; the second text names its sprite in the textures bundle and
    /// the third is its ItemType as an integer.
    /// </summary>
    private static Dictionary<string, string[]> m_BagItemDic = new Dictionary<string, string[]>();

    //告诉游戏进度是否是服务器下载的
    public static bool ServerBackInfo = false;
    //是否展示广告
    public static bool IsShowAd = true;
    //告诉游戏是否在失败中
    public static int failureCount = 0;
    //是否已经播放过第一关动画
    public static bool isFirstMission1Animation = false;

    public static int AdCount
    {
        get
        {
            // Defaults to 0; ShowRewardAd compares it with AppConst.AdMaxCount.
            return PlayerPrefs.GetInt("AdCount", 0);
        }
        set
        {
            PlayerPrefs.SetInt("AdCount", value);
        }
    }

    /// <summary>
    /// 是否已经评分了
    /// </summary>
    public static bool IsApprise
    {
        // Booleans here are stored as 1 or 0, and any other stored value reads as false.
        get
        {
            return PlayerPrefs.GetInt("IsApprise", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("IsApprise", value ? 1 : 0);
        }
    }

    /// <summary>
    /// 是否打开音效
    /// </summary>
    public static bool IsOpenSound
    {
        get
        {
            // Defaults to 1, so sound is on until it is turned off.
            return PlayerPrefs.GetInt("Sound", 1) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("Sound", value ? 1 : 0);
        }
    }

    /// <summary>
    /// 语言
    /// </summary>
    public static int Language
    {
        get
        {
            // Returns -1 when no language has been stored.
            return PlayerPrefs.GetInt("Language", -1);
        }
        set
        {
            PlayerPrefs.SetInt("Language", value);
        }
    }

    /// <summary>
    /// 拥有的关卡
    /// </summary>
    public static int Mission
    {
        get
        {
            return PlayerPrefs.GetInt("Mission", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Mission", value);
        }
    }

    /// <summary>
    /// 是否只过了1-1,游戏刚开始设为true,当过了任意一关后设为false
    /// </summary>
    public static bool IsOpassMission
    {
        get
        {
            return PlayerPrefs.GetInt("IsOpassMission", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("IsOpassMission", value ? 1 : 0);
        }
    }

    /// <summary>
    /// 是否已经打开过关卡选择界面 搜索使用
    /// </summary>
    public static bool IsGuide
    {
        get
        {
            return PlayerPrefs.GetInt("IsGuide22", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("IsGuide22", value ? 1 : 0);
        }
    }

    public static bool IsFirstGuide
    {
        get
        {
            return PlayerPrefs.GetInt("IsFirstGuide22", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("IsFirstGuide22", value ? 1 : 0);
        }
    }

    public static int TipCount
    {
        get
        {
            return PlayerPrefs.GetInt("TipCount", 0);
        }
        // The setter is private, so the count changes only through UseTip and RewardTip.
        private set
        {
            PlayerPrefs.SetInt("TipCount", value);
        }
    }

    /// <summary>
    /// Runs on first use of any member, so AssetBundleManager must be able to load BagItems by
    /// then. A duplicate first text makes Add throw, and an exception here surfaces as
    /// TypeInitializationException on every later access.
    /// </summary>
    static GameDataManager()
    {
        TextAsset gameDataTxt = AssetBundleManager.Instance.LoadAsset<TextAsset>(AssetBundleNames.gamedatas, "BagItems");
        GameDatas gameDatas = JsonUtility.FromJson<GameDatas>(gameDataTxt.text);
        for (int i = 0; i < gameDatas.Infos.Length; i++)
        {
            m_BagItemDic.Add(gameDatas.Infos[i].Texts[0], gameDatas.Infos[i].Texts);
        }
    }

    /// <summary>
    /// 获得道具信息
    /// </summary>
    /// <param name="ItemName"></param>
    /// <returns></returns>
    public static ItemInfo GetItemInfo(string ItemName)
    {
        string[] texts;
        if (m_BagItemDic.TryGetValue(ItemName, out texts))
        {
            // Parses the type from the third text and loads the sprite again on each call; unknown
            // names log an error and return null, so callers must check.
            return new ItemInfo(ItemName, (ItemType)int.Parse(texts[2])) { m_Sprite = AssetBundleManager.Instance.LoadAsset<Sprite>(AssetBundleNames.textures, texts[1]) };
        }
        else
        {
            Debug.LogError("没有道具:" + ItemName + "的信息");
            return null;
        }
    }

    /// <summary>
    /// 是否解锁过提示
    /// </summary>
    /// <param name="TipName"></param>
    /// <returns></returns>
    public static bool IsUnlockTip(string TipName)
    {
        // The tip name is itself the PlayerPrefs key, holding 1 once the tip is unlocked.
        return PlayerPrefs.GetInt(TipName, 0) == 1;
    }

   public static void SetUnlockTip(string TipName)
    {
        Debug.Log("UnlockTip");
        PlayerPrefs.SetInt(TipName, 1);
    }

    /// <summary>
    /// 解锁提示
    /// </summary>
    /// <param name="TipName"></param>
    public static bool UnlockTip(string TipName, int value, bool isReduce = true)
    {
        Debug.Log("UnlockTip");
        // Marks the tip unlocked only if UseTip succeeds; with isReduce false the count is checked
        // but not spent.
        if (UseTip(value, isReduce))
        {
            Debug.Log("SetInt "+ TipName);
            PlayerPrefs.SetInt(TipName, 1);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 使用
    /// </summary>
    /// <param name="value"></param>
    /// <param name="isReduce"></param>
    /// <returns></returns>
    public static bool UseTip(int value,bool isReduce = true)
    {
        // Example: with 5 tips, value 3 leaves 2 and returns true, while value 6 spends nothing,
        // opens the shop prompt and returns false. A cost of 0 always passes.
        if (TipCount >= value)
        {
            if (isReduce)
            {
                TipCount -= value;
            }
            Window_Bag bag = WindowManager.Instance.GetWindow<Window_Bag>(WindowName.Window_Bag);
            if (bag != null)
            {
                bag.RefreshTipCount();
            }
            return true;
        }
        else
        {
            WindowManager.Instance.OpenWindow<Window_CW>(WindowName.Window_CW).GoShop();
            return false;
        }
    }

    /// <summary>
    /// 奖励
    /// </summary>
    /// <param name="value"></param>
    public static void RewardTip(int value)
    {
        // Adds the tips, shows the reward dialog and refreshes an open bag's count.
        TipCount += value;
        WindowManager.Instance.OpenWindow<Window_CW>(WindowName.Window_CW).ShowReward(value);
        Window_Bag bag = WindowManager.Instance.GetWindow<Window_Bag>(WindowName.Window_Bag);
        if (bag != null)
        {
            bag.RefreshTipCount();
        }

    }

    /// <summary>
    /// 获取提示解锁索引
    /// </summary>
    /// <returns></returns>
    public static int[] getMissionTipUnlock()
    {
        List<int> tipIndex = new List<int>();
        // Steps run from 1 to m_StepMax inclusive, keyed as mission number, dash, step: for
        // mission 4 with 3 steps, where steps 1 and 3 are unlocked, the result is [1, 3].
        int missionName = (int)MissionManager.Instance.m_MissionNow.m_MissionName;
        string tipMissionIndex = missionName + "-";
        for (int i = 1; i < MissionManager.Instance.m_MissionNow.m_StepMax + 1; i++)
        {
            if (IsUnlockTip(tipMissionIndex + i))
            {
                tipIndex.Add(i);
            }
        }
        return tipIndex.ToArray();
    }

    /// <summary>
    /// 按钮初始索引 未完成的第一个
    /// </summary>
    /// <param name="unlock"></param>
    /// <returns></returns>
    public static int GetMissionFirstTipIndex(int[] unlock)
    {
        // Returns a position in unlock, not a step number: with unlock [1, 3], step 1 complete and
        // step 3 not, it returns 1. If every listed step is complete it returns the last position,
        // and it returns 0 for an empty array. m_StepComplete is indexed by step number.
        for (int i = 0; i < unlock.Length; i++)
        { 
            if (!MissionManager.Instance.m_MissionNow.m_StepComplete[unlock[i]])
            {
                return i;
            }
        }
        if (unlock.Length > 0)
        {
            return unlock.Length - 1;
        }
        return 0;
    }

    /// <summary>
    /// 获取下一个提示
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static int getMissionNextTipIndex(int index)
    {
        // Returns the step number of the first incomplete step after index; 0 means none, since
        // steps start at 1.
        for (int i = index+1; i < MissionManager.Instance.m_MissionNow.m_StepMax + 1; i++)
        {
            if (!MissionManager.Instance.m_MissionNow.m_StepComplete[i])
            {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// 获取下一个提示上锁的按钮
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public static int getMissionNextLockTipIndex(int index)
    {
        int missionName = (int)MissionManager.Instance.m_MissionNow.m_MissionName;
        string tipMissionIndex = missionName + "-";
        // Same scan for the first still-locked step after index, using the keys that UnlockTip
        // writes; 0 means none.
        for (int i = index + 1; i < MissionManager.Instance.m_MissionNow.m_StepMax + 1; i++)
        {
            if (!IsUnlockTip(tipMissionIndex + i))
            {
                return i;
            }
        }
        return 0;
    }

    public static float getJumpTime(Vector3 pointV, Vector3 jumpV)
    {
        // Example: from (0, 0) to (640, 160), dx 640 exceeds dy 160, so the time is 640 / 320 = 2.
        // Only x and y count; z is ignored.
        float dx = Mathf.Abs(pointV.x - jumpV.x);
        float dy = Mathf.Abs(pointV.y - jumpV.y);
        //水平是把速度单位 变到车选中点的距离
        const float jumpSpeed =320f;
        //哪个水平差最大就用那个速度为时间，如果水平相等就用垂直的,什么都不动的情况直接为0
        return dx < dy ? dy / jumpSpeed : dx / jumpSpeed;
    }
}
