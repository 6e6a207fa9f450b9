/*
 * Holds the player's save state as static properties that are loaded from and written to
 * PlayerPrefs. LoadUserData reads each value with a default and clears all saved keys first when
 * the guide is unfinished. It then fills in parking-place and plane entries missing from the
 * static tables, and only after that initialises the guide and quest managers. SaveUserData writes
 * the same keys back, with dictionaries going through PlayerPrefsX. The remaining methods combine
 * these values with static tables into prices, speed and earnings multipliers, and they track
 * creation counts and VIP video progress.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 存档数据类
/// </summary>
public static class UserData
{
    public static double CurrentCoin
    {
        get;
        set;
    }

    public static double CurrentBottleCap
    {
        get;
        set;
    }

    public static double CurrentDiamond
    {
        get;
        set;
    }

    public static int UnlockedPlaneLevel
    {
        get;
        set;
    }

    public static int UnlockedBarCounterLevel
    {
        get;
        set;
    }

    public static int UnlockedDiscountLevel
    {
        get;
        set;
    }

    public static int CurrentFightLevel
    {
        get;
        set;
    }

    public static int LastCreatePlaneLevel
    {
        get;
        set;
    }

    /// <summary>
    /// 停车位动态数据，Int类型代表停车位Id，ParkingPlaceInfo具体停车位动态数据。
    /// </summary>
    public static Dictionary<int, ParkingPlaceInfo> ParkingPlaceInfoDic
    {
        get;
        set;
    }

    /// <summary>
    /// 机型动态数据，string类型代表机型Id，PlaneInfo具体机型动态数据。
    /// </summary>
    public static Dictionary<string, PlaneInfo> PlaneInfoDic
    {
        get;
        set;
    }

    /// <summary>
    /// End of the speed-up as an absolute time on the same clock that measures offline time. It is
    /// saved as an end time rather than a remaining duration.
    /// </summary>
    public static double SpeedUpTime
    {
        get;
        set;
    }

    public static bool IsSpeedUp
    {
        get
        {
            // True only while the end time is strictly in the future, so an end time of 0 counts
            // as no speed-up.
            return (SpeedUpTime - MathUtils.GetCurrentTimeSecond() > 0);
        }
    }

    /// <summary>
    /// Stamped when the app loses focus, and offline seconds are measured from it.
    /// </summary>
    public static double OfflineTime
    {
        get;
        set;
    }

    public static bool IsVIP
    {
        get;
        set;
    }

    /// <summary>
    /// 记录已经观看了几次VIP视频的次数
    /// </summary>
    /// <value>VIP视频已看次数.</value>
    public static int VIPVideoSeenCount
    {
        get;
        set;
    }
    /// <summary>
    /// 记录已经观看了几次钻石商店视频的次数
    /// </summary>
    /// <value>钻石商店已看的视频次数.</value>
    public static int DiamondShopVideoSeenCount
    {
        get;
        set;
    }
    /// <summary>
    /// 记录已经观看了几次循环奖励视频的次数
    /// </summary>
    /// <value>循环奖励已看的视频次数.</value>
    public static int CycleRewardVideoSeenCount
    {
        get;
        set;
    }

    /// <summary>
    /// 记录不同等级的飞机的创建总次数
    /// </summary>
    public static Dictionary<int, int> LevelMergeTimes
    {
        // Keyed by level. OnCreateNewSushi adds one for each created item.
        get;
        set;
    }

    public static Dictionary<int, QuestsDynamicInfo> QuestsDynamicInfoDic
    {
        get;
        set;
    }

    public static DateTime LastOnlineDay
    {
        get;
        set;
    }

    /// <summary>
    /// Read first in LoadUserData. While it is false, all saved data is cleared on every load.
    /// </summary>
    public static bool IsGuideOver
    {
        get;
        set;
    }

    public static bool IsPlayAd
    {
        get;
        set;
    }

    public static bool MusicOn
    {
        get;
        set;
    }

    public static bool SoundOn
    {
        get;
        set;
    }


    /// <summary>
    /// 加载缓存中保存的玩家数据。
    /// </summary>
    public static void LoadUserData()
    {
        //首先读取是否引导结束，如果没有结束则清空之前的数据。
        IsGuideOver = Convert.ToBoolean(PlayerPrefs.GetInt(Texts.PPKey_IsGuideOver, 0));
        // Clearing happens after IsGuideOver was read, so the values below fall back to their
        // defaults, such as InitCoin coins and unlocked plane level 1.
        if (!IsGuideOver)
        {
            PlayerPrefs.DeleteAll();
        }

        // Doubles are kept as strings and parsed back, so the full double value is stored rather
        // than an int or float.
        CurrentCoin = Convert.ToDouble(PlayerPrefs.GetString(Texts.PPKey_CurrentCoin, StaticDatas.InitCoin.ToString()));
        CurrentBottleCap = Convert.ToDouble(PlayerPrefs.GetString(Texts.PPKey_CurrentBottleCap, "0"));
        CurrentDiamond = Convert.ToDouble(PlayerPrefs.GetString(Texts.PPKey_CurrentDiamond, "0"));
        UnlockedPlaneLevel = PlayerPrefs.GetInt(Texts.PPKey_UnlockedPlaneLevel, 1);
        UnlockedBarCounterLevel = PlayerPrefs.GetInt(Texts.PPKey_UnlockedBarCounterLevel, 0);
        UnlockedDiscountLevel = PlayerPrefs.GetInt(Texts.PPKey_UnlockedDiscountLevel, 0);
        CurrentFightLevel = PlayerPrefs.GetInt(Texts.PPKey_CurrentFightLevel, 1);
        LastCreatePlaneLevel = PlayerPrefs.GetInt(Texts.PPKey_LastCreatePlaneLevel, 1);
        SpeedUpTime = Convert.ToDouble(PlayerPrefs.GetString(Texts.PPKey_SpeedUpTimeRemain, "0"));
        // A missing offline time defaults to now, so a first launch measures zero seconds offline.
        OfflineTime = Convert.ToDouble(PlayerPrefs.GetString(Texts.PPKey_OfflineTime, MathUtils.GetCurrentTimeSecond().ToString()));
        IsVIP = Convert.ToBoolean(PlayerPrefs.GetInt(Texts.PPKey_IsVIP, 0));
        VIPVideoSeenCount = PlayerPrefs.GetInt(Texts.PPKey_VIPVideoSeenCount, 0);
        MusicOn = Convert.ToBoolean(PlayerPrefs.GetInt(Texts.PPKey_MusicOn, 1));
        SoundOn = Convert.ToBoolean(PlayerPrefs.GetInt(Texts.PPKey_SoundOn, 1));
        DiamondShopVideoSeenCount = PlayerPrefs.GetInt(Texts.PPKey_DiamondShopVideoSeenCount, 0);
        CycleRewardVideoSeenCount = PlayerPrefs.GetInt(Texts.PPKey_CycleRewardVideoSeenCount, 0);
        // A missing date falls back to DateTime.MinValue, which differs from any real today.
        LastOnlineDay = Convert.ToDateTime(PlayerPrefs.GetString(Texts.PPKey_LastOnlineDay, DateTime.MinValue.ToString()));

        //读取合并次数的数据
        LevelMergeTimes = PlayerPrefsX.GetObject<Dictionary<int, int>>(Texts.PPKey_LevelMergeTimes);
        // When nothing comes back for the key, an empty dictionary is used so that later lookups
        // and ContainsKey calls work.
        if (LevelMergeTimes == null)
        {
            LevelMergeTimes = new Dictionary<int, int>();
        }

        //读取动态任务的数据
        QuestsDynamicInfoDic = PlayerPrefsX.GetObject<Dictionary<int, QuestsDynamicInfo>>(Texts.PPKey_QuestsDynamicInfoDic);
        if (QuestsDynamicInfoDic == null)
        {
            QuestsDynamicInfoDic = new Dictionary<int, QuestsDynamicInfo>();
        }

        //读取停车位动态数据
        ParkingPlaceInfoDic = PlayerPrefsX.GetObject<Dictionary<int, ParkingPlaceInfo>>(Texts.PPKey_ParkingPlaceInfoDic);
        if (ParkingPlaceInfoDic == null)
        {
            ParkingPlaceInfoDic = new Dictionary<int, ParkingPlaceInfo>();
        }
        //读取静态文件表，对于每个停车位初始化动态数据
        foreach (ParkingPlaceStaticData pPSD in StaticDatas.ParkingPlaceStaticDatas)
        {
            // Only ids missing from the save get a new entry; saved entries are kept unchanged,
            // and saved ids absent from the table are not removed. A place with a price of zero or
            // less starts owned, and every new place starts empty at plane level 0.
            if (!ParkingPlaceInfoDic.ContainsKey(pPSD.Id))
            {
                ParkingPlaceInfoDic[pPSD.Id] = new ParkingPlaceInfo
                {
                    Id = pPSD.Id,
                    Owned = pPSD.Price <= 0,
                    PlaneLevel = 0,
                    Flying = false
                };
            }
        }

        //读取机型价格数据
        PlaneInfoDic = PlayerPrefsX.GetObject<Dictionary<string, PlaneInfo>>(Texts.PPKey_PlaneInfoDic);
        if (PlaneInfoDic == null)
        {
            PlaneInfoDic = new Dictionary<string, PlaneInfo>();
        }
        //读取静态文件表，对于每个机型初始化动态数据
        foreach (PlaneStaticData pSD in StaticDatas.PlaneStaticDatas)
        {
            // New plane entries start with both price indices at 0, so their first price equals
            // the default price, with the discount applied for coins.
            if (!PlaneInfoDic.ContainsKey(pSD.Id))
            {
                PlaneInfoDic[pSD.Id] = new PlaneInfo
                {
                    Id = pSD.Id,
                    CreateIndex = 0,
                    CreateIndexDiamond = 0
                };
            }
        }

        //初始化引导管理器
        GuideManager.Instance.Init();

        //初始化任务管理器
        QuestsManager.Instance.Init();
    }

    /// <summary>
    /// 获取指定机型的金币制造价格（打折后）
    /// </summary>
    /// <returns>The current price by identifier.</returns>
    /// <param name="id">机型Id.</param>
    public static double GetCurrentPriceById(string id)
    {
        PlaneStaticData pSD = GameDataManager.PlaneStaticDataDic[id];
        PlaneInfo pI = PlaneInfoDic[id];
        // The coin price grows geometrically with purchases and then gets the discount. For
        // example, default 100, growth 1.2, CreateIndex 2 and discount 0.1 give 100 × 1.44 × 0.9 =
        // 129.6, floored to 129. An id missing from either dictionary throws.
        return Math.Floor(pSD.DefaultPrice * Math.Pow(StaticDatas.PlanePriceIndexGrow, pI.CreateIndex) * (1 - GetDiscountRatio()));
    }

    /// <summary>
    /// 获取指定机型的钻石制造价格
    /// </summary>
    /// <returns>The current diamond price by identifier.</returns>
    /// <param name="id">机型Id.</param>
    public static double GetCurrentDiamondPriceById(string id)
    {
        PlaneStaticData pSD = GameDataManager.PlaneStaticDataDic[id];
        PlaneInfo pI = PlaneInfoDic[id];
        // The diamond price uses its own index and growth factor and ignores the discount.
        return Math.Floor(pSD.DefaultDiamondPrice * Math.Pow(StaticDatas.PlanePriceIndexGrowDiamond, pI.CreateIndexDiamond));
    }

    /// <summary>
    /// 购买指定机型后其价格指数+1。
    /// </summary>
    /// <param name="id">机型Id.</param>
    public static void AddPlaneIndex(string id)
    {
        PlaneInfo pI = PlaneInfoDic[id];
        // Raising the index makes the next GetCurrentPriceById call return a higher price. The
        // diamond index is raised separately.
        pI.CreateIndex += 1;
    }
    public static void AddPlaneIndexDiamond(string id)
    {
        PlaneInfo pI = PlaneInfoDic[id];
        pI.CreateIndexDiamond += 1;
    }

    /// <summary>
    /// 获取指定停车场飞机是否正在飞行
    /// </summary>
    /// <returns><c>true</c>, 起飞中, <c>false</c> 反之</returns>
    public static bool GetPlaneFlying(int id)
    {
        // Throws KeyNotFoundException for an id missing from ParkingPlaceInfoDic.
        return ParkingPlaceInfoDic[id].Flying;
    }

    /// <summary>
    /// 更新指定停车位中飞机的飞行状态
    /// </summary>
    /// <param name="id">停车位Id.</param>
    /// <param name="flying">If set to <c>true</c> flying.</param>
    public static void UpdatePlaneFlying(int id, bool flying)
    {
        ParkingPlaceInfoDic[id].Flying = flying;
    }

    /// <summary>
    /// 获取当前速度比率
    /// </summary>
    /// <returns>The speed ratio.</returns>
    public static float GetSpeedRatio()
    {
        float ratio = 1f;
        if (IsSpeedUp)
        {
            // The speed-up doubles the ratio, and VIP multiplies on top. For example, with
            // VIPMoreSpeed 0.5, both together give 2 × 1.5 = 3.
            ratio *= 2f;
        }
        if (IsVIP)
        {
            ratio *= (1 + StaticDatas.VIPMoreSpeed);
        }
        return ratio;
    }

    /// <summary>
    /// 获取增益比率
    /// </summary>
    /// <returns>The bar counter ratio.</returns>
    public static float GetBarCounterRatio()
    {
        float ratio = 1f;
        if (UnlockedBarCounterLevel > 0)
        {
            // The bar counter bonus is added to the base before the UFO multiplier. For example,
            // Number 0.5 and UFOManyTimesEarningsTimes 2 give (1 + 0.5) × 2 = 3. This reads
            // UIManager.Instance, so that object must already exist.
            ratio += GameDataManager.BarCounterStaticDataDicByLevel[UnlockedBarCounterLevel].Number;
        }
        if (UIManager.Instance.IsUFOEarningUp)
        {
            ratio *= StaticDatas.UFOManyTimesEarningsTimes;
        }
        return ratio;
    }

    /// <summary>
    /// 获取当前折扣.
    /// </summary>
    /// <returns>The discount ratio.</returns>
    public static float GetDiscountRatio()
    {
        if (UnlockedDiscountLevel > 0)
        {
            // Level 0 means no discount. Otherwise the returned fraction is subtracted from 1 in
            // GetCurrentPriceById.
            return GameDataManager.DiscountStaticDataDicByLevel[UnlockedDiscountLevel].Number;
        }
        return 0f;
    }

    /// <summary>
    /// 获取总收入每秒
    /// </summary>
    /// <returns>The total earning per sec.</returns>
    public static double GetTotalEarningPerSec()
    {
        double totalEarning = 0;
        foreach (KeyValuePair<int, ParkingPlaceInfo> ppPair in ParkingPlaceInfoDic)
        {
            // Every place with a plane level above 0 counts, whether or not it is marked as
            // flying.
            if (ppPair.Value.PlaneLevel > 0)
            {
                PlaneStaticData pSD = GameDataManager.PlaneStaticDataDicByLevel[ppPair.Value.PlaneLevel];
                totalEarning += pSD.DefaultEarnings;
            }
        }
        // Example: earnings of 10 and 20 sum to 30. A speed ratio of 2 and a bar counter ratio of
        // 1.5 give 30 × 3 = 90 per second.
        float speedUpRatio = GetSpeedRatio() * GetBarCounterRatio();
        return totalEarning * speedUpRatio;
    }

    public static float GetOfflineEarningRate()
    {
        float rate = StaticDatas.OfflineEarningRate;
        if (IsVIP)
        {
            // For example, a base rate of 0.2 with a VIP bonus of 0.5 gives 0.3.
            rate *= (1 + StaticDatas.VIPOfflineEarningsRateAdditional);
        }
        return rate;
    }

    public static void AddVIPVideoTimes()
    {
        VIPVideoSeenCount++;
        // With a VIPVideoCost of 3, the third call turns on VIP, adds the diamond bonus and shows
        // a message box with that amount.
        if (VIPVideoSeenCount >= StaticDatas.VIPVideoCost)
        {
            IsVIP = true;
            GameDataManager.AddDiamond(StaticDatas.VIPDiamondAdditional);
            EventDispatcher.TriggerEvent(Texts.EventOnBoughtVIP);
            EventDispatcher.TriggerEvent<MessageBoxParameter>(Texts.EventShowMessageBoxPanel, new MessageBoxParameter
            {
                Sprite = Resources.Load<Sprite>(Texts.VIPRewardIconPath),
                Desc = "X" + StaticDatas.VIPDiamondAdditional,
            });
        }
    }

    public static void OnCreateNewSushi(int level)
    {
        // The first creation of a level stores 1.
        if (!LevelMergeTimes.ContainsKey(level))
        {
            LevelMergeTimes[level] = 1;
        }
        else
        {
            // The quest check receives the total after this creation.
            LevelMergeTimes[level]++;
        }
        QuestsManager.Instance.Check(CompleteType.GetSushiInScene, level, LevelMergeTimes[level]);
    }

    /// <summary>
    /// 将所有用户数据保存到本地
    /// </summary>
    public static void SaveUserData()
    {
        // Every key written here is read in LoadUserData, so a new saved value needs both sides,
        // with a matching default there.
        PlayerPrefs.SetString(Texts.PPKey_CurrentCoin, CurrentCoin.ToString());
        PlayerPrefs.SetString(Texts.PPKey_CurrentBottleCap, CurrentBottleCap.ToString());
        PlayerPrefs.SetString(Texts.PPKey_CurrentDiamond, CurrentDiamond.ToString());
        PlayerPrefs.SetInt(Texts.PPKey_UnlockedPlaneLevel, UnlockedPlaneLevel);
        PlayerPrefs.SetInt(Texts.PPKey_UnlockedBarCounterLevel, UnlockedBarCounterLevel);
        PlayerPrefs.SetInt(Texts.PPKey_UnlockedDiscountLevel, UnlockedDiscountLevel);
        PlayerPrefs.SetInt(Texts.PPKey_CurrentFightLevel, CurrentFightLevel);
        PlayerPrefs.SetInt(Texts.PPKey_LastCreatePlaneLevel, LastCreatePlaneLevel);
        PlayerPrefs.SetString(Texts.PPKey_SpeedUpTimeRemain, SpeedUpTime.ToString());
        PlayerPrefs.SetString(Texts.PPKey_OfflineTime, OfflineTime.ToString());
        PlayerPrefs.SetInt(Texts.PPKey_IsVIP, Convert.ToInt32(IsVIP));
        PlayerPrefs.SetInt(Texts.PPKey_VIPVideoSeenCount, VIPVideoSeenCount);
        PlayerPrefs.SetInt(Texts.PPKey_DiamondShopVideoSeenCount, DiamondShopVideoSeenCount);
        PlayerPrefs.SetInt(Texts.PPKey_CycleRewardVideoSeenCount, CycleRewardVideoSeenCount);
        PlayerPrefs.SetInt(Texts.PPKey_MusicOn, Convert.ToInt32(MusicOn));
        PlayerPrefs.SetInt(Texts.PPKey_SoundOn, Convert.ToInt32(SoundOn));
        PlayerPrefs.SetString(Texts.PPKey_LastOnlineDay, LastOnlineDay.ToString());
        // Saving IsGuideOver stops the next load from clearing the data once the guide is
        // finished.
        PlayerPrefs.SetInt(Texts.PPKey_IsGuideOver, Convert.ToInt32(IsGuideOver));

        // Dictionaries are saved whole through PlayerPrefsX and read back with the same key and
        // type.
        PlayerPrefsX.SetObject(Texts.PPKey_LevelMergeTimes, LevelMergeTimes);
        PlayerPrefsX.SetObject(Texts.PPKey_QuestsDynamicInfoDic, QuestsDynamicInfoDic);
        PlayerPrefsX.SetObject(Texts.PPKey_ParkingPlaceInfoDic, ParkingPlaceInfoDic);
        PlayerPrefsX.SetObject(Texts.PPKey_PlaneInfoDic, PlaneInfoDic);
    }
}

/// <summary>
/// 停车位动态数据
/// </summary>
public class ParkingPlaceInfo
{
    public int Id
    {
        get;
        set;
    }

    public bool Owned
    {
        get;
        set;
    }

    /// <summary>
    /// A value of 0 means no plane is on this place, and total earnings skip it.
    /// </summary>
    public int PlaneLevel
    {
        get;
        set;
    }

    public bool Flying
    {
        get;
        set;
    }
}

/// <summary>
/// 机型动态数据
/// </summary>
public class PlaneInfo
{
    public string Id
    {
        get;
        set;
    }

    /// <summary>
    /// Count of coin purchases of this plane, used as the exponent in its coin price.
    /// </summary>
    public int CreateIndex
    {
        get;
        set;
    }

    /// <summary>
    /// Count of diamond purchases, used as the exponent in the diamond price.
    /// </summary>
    public int CreateIndexDiamond
    {
        get;
        set;
    }
}

/// <summary>
/// 动态任务表（存档用）
/// </summary>
public class QuestsDynamicInfo
{
    public int Id
    {
        get;
        set;
    }

    public QuestsState QuestsState
    {
        get;
        set;
    }

    /// <summary>
    /// 任务进度.
    /// </summary>
    /// <value>任务进度.</value>
    public int Progress
    {
        get;
        set;
    }

    //关联的静态数据
    public QuestsStaticData StaticData
    {
        get;
        set;
    }
}

public class GuideInfo
{
    public int Id
    {
        get;
        set;
    }

    public GuideState GuideState
    {
        get;
        set;
    }

    public GuideStaticData StaticData
    {
        get;
        set;
    }
}
