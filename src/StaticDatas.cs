/*
 * Holds the game's fixed tuning values and lookup tables as public static fields of one static
 * class, with no methods of its own. The scalar settings give starting coin, price growth indices,
 * timer intervals, reward amounts and VIP bonuses. The lists describe parking places, thirty sushi
 * levels, paired shop upgrades, time-warp boosts, video-for-diamond offers, chained quests and a
 * fifteen-step tutorial. Rows refer to each other only through id fields such as AccpetQuestsId
 * and PreId, and the quest and guide lists are written in the order those links follow. Every
 * field is built once at type initialization, and nothing here validates the values.
 */
using System.Collections.Generic;

/// <summary>
/// Every field is public static and neither const nor readonly, so any code can reassign a value or
/// add and remove list rows at run time, and every later reader in the process sees that change.
/// Some worked values from the scalar settings above: CycleRewardCoinSeconds is 3 × 24 × 60 × 60 =
/// 259200 seconds, which is three days. One SpeedUpOnceAddTime of 250 seconds pairs with
/// SpeedUpCostDiamond of 10. CycleRewardVideoCount of 20 videos pairs with CycleRewardDiamond of
/// 400. Counts and prices are declared as int, while rates, intervals and durations are float.
/// </summary>
public static class StaticDatas
{
    //初始拥有的金币数量
    public static int InitCoin = 11000;

    //价格增长指数（普通）
    public static float PlanePriceIndexGrow = 1.2f;

    //价格增长指数（钻石）
    public static float PlanePriceIndexGrowDiamond = 1.5f;

    //时间加速向花费的钻石
    public static int SpeedUpCostDiamond = 10;

    //时间加速的秒数
    public static float SpeedUpOnceAddTime = 250f;

    //离线加成
    public static float OfflineEarningRate = 0.1f;

    //离线加成的最小时间(秒)
    public static float OfflineMinTime = 60f;

    //钱币兑换钻石的比例
    public static int ExchangeRate = 10000;

    // 自动生成的间歇(秒)
    public static float AUTOSpawnSushiInterval = 120f;

    // UFO生成的间歇(秒)
    public static float UFOSpawnInterval = 60f;

    // UFO多倍收益 次数
    public static int UFOManyTimesEarningsTimes = 5;

    // UFO多倍收益 持续时间
    public static float UFOManyTimesEarningsDuration = 60f;

    // UFO钻石 数量
    public static int UFODiamondsCount = 10;

    // UFO宝箱 数量
    public static int UFOGoldenBoxCount = 4;

    // UFO宝箱 需要的等级
    public static int UFOGoldenBoxUpLevel = 2;

    // 每个等级，买寿司免费的解锁计数
    public static int BuySushiFreeUpInterval = 3;

    // 免费生成开始的等级
    public static int BuySushiFreeUpLevel = 2;

    //VIP加成 容量数额
    public static int VIPMoreVacancy = 2;

    //VIP加成 免费生成的等级计数
    public static int VIPMoreCounter = 2;

    //VIP加成 移速
    public static float VIPMoreSpeed = 0.5f;

    //VIP加成 钻石每次数额增加
    public static int VIPDiamondAdditional = 500;

    //VIP加成 离线收益比率
    public static float VIPOfflineEarningsRateAdditional = 1.2f;

    //VIP价格
    public static int VIPVideoCost = 5;

    //领取周期性钻石需要看多少视频
    public static int CycleRewardVideoCount = 20;

    //周期性收获钻石的数量
    public static int CycleRewardDiamond = 400;

    //20个视频观看完成后，生成多少秒收益的金币
    public static int CycleRewardCoinSeconds = 3 * 24 * 60 * 60;


    #region Datas

    //主场景停车场的配置信息
    public static List<ParkingPlaceStaticData> ParkingPlaceStaticDatas = new List<ParkingPlaceStaticData>()
    {
        new ParkingPlaceStaticData()
        {
            // There are sixteen parking places, Id 0 to 15, and each Id equals its index in the
            // list. Ids 0 to 3 cost 0. From Id 4 the price starts at 1000 and doubles at each
            // step, so Id n ≥ 4 costs 1000 × 2^(n−4): Id 9 is 32 × 1000 = 32000 and Id 15 is 2048
            // × 1000 = 2048000, well inside int range. Only the last two rows, Ids 14 and 15, set
            // IsVIPExclusive. Nothing computes the doubling, so a new row keeps the pattern only
            // if its price is written by hand.
            Id = 0,
            Price = 0,
            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 1,
            Price = 0,
            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 2,
            Price = 0,
            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 3,
            Price = 0,
            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 4,
            Price = 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 5,
            Price = 2 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 6,
            Price = 4 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 7,
            Price = 8 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 8,
            Price = 16 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 9,
            Price = 32 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 10,
            Price = 64 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 11,
            Price = 128 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 12,
            Price = 256 * 1000,

            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 13,
            Price = 512 * 1000,
            IsVIPExclusive = false,
        },
        new ParkingPlaceStaticData()
        {
            Id = 14,
            Price = 1024 * 1000,
            IsVIPExclusive = true,
        },
        new ParkingPlaceStaticData()
        {
            Id = 15,
            Price = 2048 * 1000,
            IsVIPExclusive = true,
        },
    };

    //不同飞机的数据
    public static List<PlaneStaticData> PlaneStaticDatas = new List<PlaneStaticData>()
    {
        new PlaneStaticData()
        {
            // Thirty rows in level order, Level 1 to 30, and each Id is "Sushi_" plus the
            // two-digit level. DefaultPrice is 100 × 6^(Level−1): 100, 600, 3600, 21600, then
            // 1.296 × 100000 = 129600, reaching about 3.68E+24 at level 30. Products that begin
            // with a double literal are computed in double. DefaultEarnings is 20 × 2^(Level−1),
            // so price over earnings triples per level: 5, 15, 45. OneRoundDuration drops 0.05 per
            // level, from 5.95 to 4.5. From level 2, UnlockLevel is Level + 2 and
            // CanBoughtByCoinLevel is Level + 4, but levels 28 to 30 all stop at 30 and 32.
            Id = "Sushi_01",
            Level = 1,
            UnlockLevel = 1,
            CanBoughtByCoinLevel = 1,
            DefaultPrice = 100f,
            DefaultDiamondPrice = 1,
            DefaultEarnings = 20f,
            OneRoundDuration = 5.95f,
            AUTOSpawnLevel = 1,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_02",
            Level = 2,
            UnlockLevel = 4,
            CanBoughtByCoinLevel = 6,
            DefaultPrice = 600f,
            DefaultDiamondPrice = 2,
            DefaultEarnings = 40f,
            OneRoundDuration = 5.9f,
            AUTOSpawnLevel = 1,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_03",
            Level = 3,
            UnlockLevel = 5,
            CanBoughtByCoinLevel = 7,
            DefaultPrice = 3600f,
            DefaultDiamondPrice = 2,
            DefaultEarnings = 80f,
            OneRoundDuration = 5.85f,
            AUTOSpawnLevel = 1,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_04",
            Level = 4,
            UnlockLevel = 6,
            CanBoughtByCoinLevel = 8,
            DefaultPrice = 21600f,
            DefaultDiamondPrice = 3,
            DefaultEarnings = 160f,
            OneRoundDuration = 5.8f,
            AUTOSpawnLevel = 1,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_05",
            Level = 5,
            UnlockLevel = 7,
            CanBoughtByCoinLevel = 9,
            DefaultPrice = 1.296 * 100000f,
            DefaultDiamondPrice = 3,
            DefaultEarnings = 320f,
            OneRoundDuration = 5.75f,
            AUTOSpawnLevel = 1,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_06",
            Level = 6,
            UnlockLevel = 8,
            CanBoughtByCoinLevel = 10,
            DefaultPrice = 7.776 * 100000f,
            DefaultDiamondPrice = 4,
            DefaultEarnings = 640f,
            OneRoundDuration = 5.7f,
            AUTOSpawnLevel = 1,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_07",
            Level = 7,
            UnlockLevel = 9,
            CanBoughtByCoinLevel = 11,
            DefaultPrice = 4.6656 * 1000 * 1000f,
            DefaultDiamondPrice = 4,
            DefaultEarnings = 1280f,
            OneRoundDuration = 5.65f,
            AUTOSpawnLevel = 2,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_08",
            Level = 8,
            UnlockLevel = 10,
            CanBoughtByCoinLevel = 12,
            DefaultPrice = 2.79936 * 10f * 1000 * 1000f,
            DefaultDiamondPrice = 5,
            DefaultEarnings = 2560f,
            OneRoundDuration = 5.6f,
            AUTOSpawnLevel = 2,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_09",
            Level = 9,
            UnlockLevel = 11,
            CanBoughtByCoinLevel = 13,
            DefaultPrice = 1.679616 * 100f * 1000 * 1000f,
            DefaultDiamondPrice = 5,
            DefaultEarnings = 5120f,
            OneRoundDuration = 5.55f,
            AUTOSpawnLevel = 3,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_10",
            Level = 10,
            UnlockLevel = 12,
            CanBoughtByCoinLevel = 14,
            DefaultPrice = 1.0077696 * 1000f * 1000 * 1000f,
            DefaultDiamondPrice = 6,
            DefaultEarnings = 10240f,
            OneRoundDuration = 5.5f,
            AUTOSpawnLevel = 3,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_11",
            Level = 11,
            UnlockLevel = 13,
            CanBoughtByCoinLevel = 15,
            DefaultPrice = 6.0466176 * 1000 * 1000 * 1000f,
            DefaultDiamondPrice = 6,
            DefaultEarnings = 20480f,
            OneRoundDuration = 5.45f,
            AUTOSpawnLevel = 4,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_12",
            Level = 12,
            UnlockLevel = 14,
            CanBoughtByCoinLevel = 16,
            DefaultPrice = 3.62797056 * 10f * 1000 * 1000 * 1000f,
            DefaultDiamondPrice = 7,
            DefaultEarnings = 40960f,
            OneRoundDuration = 5.4f,
            AUTOSpawnLevel = 4,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_13",
            Level = 13,
            UnlockLevel = 15,
            CanBoughtByCoinLevel = 17,
            DefaultPrice = 2.176782336 * 100 * 1000f * 1000 * 1000f,
            DefaultDiamondPrice = 8,
            DefaultEarnings = 81920f,
            OneRoundDuration = 5.35f,
            AUTOSpawnLevel = 5,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_14",
            Level = 14,
            UnlockLevel = 16,
            CanBoughtByCoinLevel = 18,
            DefaultPrice = 1.3060694016 * 1000 * 1000f * 1000 * 1000f,
            DefaultDiamondPrice = 10,
            DefaultEarnings = 163840f,
            OneRoundDuration = 5.3f,
            AUTOSpawnLevel = 5,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_15",
            Level = 15,
            UnlockLevel = 17,
            CanBoughtByCoinLevel = 19,
            DefaultPrice = 7.8364164096 * 1000 * 1000f * 1000 * 1000f,
            DefaultDiamondPrice = 12,
            DefaultEarnings = 327680f,
            OneRoundDuration = 5.25f,
            AUTOSpawnLevel = 6,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_16",
            Level = 16,
            UnlockLevel = 18,
            CanBoughtByCoinLevel = 20,
            DefaultPrice = 4.70184984576 * 10 * 1000 * 1000f * 1000 * 1000f,
            DefaultDiamondPrice = 15,
            DefaultEarnings = 655360f,
            OneRoundDuration = 5.2f,
            AUTOSpawnLevel = 7,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_17",
            Level = 17,
            UnlockLevel = 19,
            CanBoughtByCoinLevel = 21,
            DefaultPrice = 2.821109907456 * 100 * 1000 * 1000 * 1000f * 1000f,
            DefaultDiamondPrice = 20,
            DefaultEarnings = 1310720f,
            OneRoundDuration = 5.15f,
            AUTOSpawnLevel = 8,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_18",
            Level = 18,
            UnlockLevel = 20,
            CanBoughtByCoinLevel = 22,
            DefaultPrice = 1.6926659444736 * 1000 * 1000 * 1000 * 1000f * 1000f,
            DefaultDiamondPrice = 25,
            DefaultEarnings = 2621440f,
            OneRoundDuration = 5.1f,
            AUTOSpawnLevel = 8,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_19",
            Level = 19,
            UnlockLevel = 21,
            CanBoughtByCoinLevel = 23,
            DefaultPrice = 1.01559956668416 * 10f * 1000 * 1000f * 1000 * 1000 * 1000f,
            DefaultDiamondPrice = 30,
            DefaultEarnings = 5242880f,
            OneRoundDuration = 5.05f,
            AUTOSpawnLevel = 9,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_20",
            Level = 20,
            UnlockLevel = 22,
            CanBoughtByCoinLevel = 24,
            DefaultPrice = 6.09359740010496 * 10f * 1000 * 1000f * 1000 * 1000 * 1000f,
            DefaultDiamondPrice = 35,
            DefaultEarnings = 10485760f,
            OneRoundDuration = 5f,
            AUTOSpawnLevel = 9,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_21",
            Level = 21,
            UnlockLevel = 23,
            CanBoughtByCoinLevel = 25,
            DefaultPrice = 3.65615844006298 * 100 * 1000f * 1000 * 1000 * 1000 * 1000f,
            DefaultDiamondPrice = 45,
            DefaultEarnings = 20971520f,
            OneRoundDuration = 4.95f,
            AUTOSpawnLevel = 10,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_22",
            Level = 22,
            UnlockLevel = 24,
            CanBoughtByCoinLevel = 26,
            DefaultPrice = 2.19369506403779 * 1000 * 1000 * 1000 * 1000 * 1000 * 1000f,
            DefaultDiamondPrice = 60,
            DefaultEarnings = 41943040f,
            OneRoundDuration = 4.9f,
            AUTOSpawnLevel = 11,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_23",
            Level = 23,
            UnlockLevel = 25,
            CanBoughtByCoinLevel = 27,
            DefaultPrice = 1.31621703842267 * 10 * 1000 * 1000 * 1000 * 1000 * 1000 * 1000f,
            DefaultDiamondPrice = 80,
            DefaultEarnings = 83886080f,
            OneRoundDuration = 4.85f,
            AUTOSpawnLevel = 11,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_24",
            Level = 24,
            UnlockLevel = 26,
            CanBoughtByCoinLevel = 28,
            DefaultPrice = 7.89730223053603E+19,
            DefaultDiamondPrice = 100,
            DefaultEarnings = 167772160,
            OneRoundDuration = 4.8f,
            AUTOSpawnLevel = 13,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_25",
            Level = 25,
            UnlockLevel = 27,
            CanBoughtByCoinLevel = 29,
            DefaultPrice = 4.73838133832162E+20,
            DefaultDiamondPrice = 130,
            DefaultEarnings = 335544320,
            OneRoundDuration = 4.75f,
            AUTOSpawnLevel = 13,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_26",
            Level = 26,
            UnlockLevel = 28,
            CanBoughtByCoinLevel = 30,
            DefaultPrice = 2.84302880299297E+21,
            DefaultDiamondPrice = 160,
            DefaultEarnings = 671088640,
            OneRoundDuration = 4.7f,
            AUTOSpawnLevel = 14,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_27",
            Level = 27,
            UnlockLevel = 29,
            CanBoughtByCoinLevel = 31,
            DefaultPrice = 1.70581728179578E+22,
            DefaultDiamondPrice = 200,
            DefaultEarnings = 1342177280,
            OneRoundDuration = 4.65f,
            AUTOSpawnLevel = 14,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_28",
            Level = 28,
            UnlockLevel = 30,
            CanBoughtByCoinLevel = 32,
            DefaultPrice = 1.02349036907747E+23,
            DefaultDiamondPrice = 250,
            DefaultEarnings = 2684354560,
            OneRoundDuration = 4.6f,
            AUTOSpawnLevel = 15,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_29",
            Level = 29,
            UnlockLevel = 30,
            CanBoughtByCoinLevel = 32,
            DefaultPrice = 6.14094221446482E+23,
            DefaultDiamondPrice = 300,
            DefaultEarnings = 5368709120,
            OneRoundDuration = 4.55f,
            AUTOSpawnLevel = 15,
        },
        new PlaneStaticData()
        {
            Id = "Sushi_30",
            Level = 30,
            UnlockLevel = 30,
            CanBoughtByCoinLevel = 32,
            DefaultPrice = 3.68456532867889E+24,
            DefaultDiamondPrice = 400,
            DefaultEarnings = 10737418240,
            OneRoundDuration = 4.5f,
            AUTOSpawnLevel = 16,
        },
    };

    //商店中杂项物品数据
    public static List<ShopOthersStaticData> ShopOthersStaticDatas = new List<ShopOthersStaticData>()
    {
        new ShopOthersStaticData()
        {
            // Twenty rows: a BarCounter entry and a Discount entry for each Level from 1 to 10,
            // interleaved in level order, with Ids ending in the two-digit level. BarCounter
            // Number climbs from 0.05 to 10. Discount Number climbs from 0.05 to 0.85 and stays
            // below 1 throughout. Prices are written as products. Small ones fit in int, for
            // example 11 * 1000 * 10 = 110000 and 1 * 1000 * 1000 * 1000 = 1000000000. Larger ones
            // begin with a d-suffixed literal, as in 28d * 1000 * 1000 * 1000, so the whole
            // product is double and never passes through int, whose limit is about 2.1 billion.
            Id = "BarCounter_01",
            Level = 1,
            Number = 0.05f,
            Type = ShopOthersType.BarCounter,
            Price = 1,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_01",
            Level = 1,
            Number = 0.05f,
            Type = ShopOthersType.Discount,
            Price = 8,
        },

        new ShopOthersStaticData()
        {
            Id = "BarCounter_02",
            Level = 2,
            Number = 0.1f,
            Type = ShopOthersType.BarCounter,
            Price = 5*10,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_02",
            Level = 2,
            Number = 0.15f,
            Type = ShopOthersType.Discount,
            Price = 5 * 1000,
        },

        new ShopOthersStaticData()
        {
            Id = "BarCounter_03",
            Level = 3,
            Number = 0.2f,
            Type = ShopOthersType.BarCounter,
            Price = 55 * 10,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_03",
            Level = 3,
            Number = 0.25f,
            Type = ShopOthersType.Discount,
            Price = 10 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "BarCounter_04",
            Level = 4,
            Number = 0.4f,
            Type = ShopOthersType.BarCounter,
            Price = 11 * 1000 * 10,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_04",
            Level = 4,
            Number = 0.35f,
            Type = ShopOthersType.Discount,
            Price = 85 * 1000 * 1000,
        },

        new ShopOthersStaticData()
        {
            Id = "BarCounter_05",
            Level = 5,
            Number = 0.7f,
            Type = ShopOthersType.BarCounter,
            Price = 13 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_05",
            Level = 5,
            Number = 0.5f,
            Type = ShopOthersType.Discount,
            Price = 28d * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "BarCounter_06",
            Level = 6,
            Number = 1.1f,
            Type = ShopOthersType.BarCounter,
            Price = 1 * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_06",
            Level = 6,
            Number = 0.55f,
            Type = ShopOthersType.Discount,
            Price = 452d * 1000 * 1000 * 1000,
        },

        new ShopOthersStaticData()
        {
            Id = "BarCounter_07",
            Level = 7,
            Number = 1.6f,
            Type = ShopOthersType.BarCounter,
            Price = 18d * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_07",
            Level = 7,
            Number = 0.6f,
            Type = ShopOthersType.Discount,
            Price = 72d * 100 * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "BarCounter_08",
            Level = 8,
            Number = 2.25f,
            Type = ShopOthersType.BarCounter,
            Price = 22d * 10 * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_08",
            Level = 8,
            Number = 0.65f,
            Type = ShopOthersType.Discount,
            Price = 14d * 10 * 1000 * 1000 * 1000 * 1000,
        },

        new ShopOthersStaticData()
        {
            Id = "BarCounter_09",
            Level = 9,
            Number = 5f,
            Type = ShopOthersType.BarCounter,
            Price = 29d * 1000 * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_09",
            Level = 9,
            Number = 0.75f,
            Type = ShopOthersType.Discount,
            Price = 196d * 100 * 1000 * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "BarCounter_10",
            Level = 10,
            Number = 10f,
            Type = ShopOthersType.BarCounter,
            Price = 38d * 100 * 1000 * 1000 * 1000 * 1000,
        },
        new ShopOthersStaticData()
        {
            Id = "Discount_10",
            Level = 10,
            Number = 0.85f,
            Type = ShopOthersType.Discount,
            Price = 35.28 * 100 * 1000 * 1000 * 1000 * 1000 * 1000f,
        },
    };

    //可买的加速道具
    public static List<BoostsShopStaticData> BoostShopStaticDatas = new List<BoostsShopStaticData>()
    {
        new BoostsShopStaticData()
        {
            // Three time-warp offers, ordered by length. Seconds is 4 × 3600 = 14400, 24 × 3600 =
            // 86400 and 2 × 24 × 3600 = 172800, each written with an f literal so the value is a
            // float. DiamondPrice per hour falls as the warp grows: 45 for 4 hours is 11.25 an
            // hour, 225 for 24 hours is about 9.4, and 400 for 48 hours is about 8.3. Desc1 and
            // Desc2 are fixed text, so changing Seconds does not change what they say. IconPath
            // runs icon_1 to icon_3 under one sprite folder.
            DiamondPrice = 45,
            Seconds = 4*3600f,
            Desc1 = "4 HOURS TIME WARP",
            Desc2 = "GET 4 HOURS WORTH OF PROFIT INSTANTLY",
            IconPath = "UIAssets/Sprites/BoostsShop/icon_1",
        },
        new BoostsShopStaticData()
        {
            DiamondPrice = 225,
            Seconds = 24*3600f,
            Desc1 = "1 DAY TIME WARP",
            Desc2 = "GET 1 DAY WORTH OF PROFIT INSTANTLY",
            IconPath = "UIAssets/Sprites/BoostsShop/icon_2",
        },
        new BoostsShopStaticData()
        {
            DiamondPrice = 400,
            Seconds = 2*24*3600f,
            Desc1 = "2 DAYS TIME WARP",
            Desc2 = "GET 2 DAYS WORTH OF PROFIT INSTANTLY",
            IconPath = "UIAssets/Sprites/BoostsShop/icon_3",
        },
    };

    //可买的钻石道具
    public static List<DiamondShopStaticData> DiamondShopStaticDatas = new List<DiamondShopStaticData>()
    {
        new DiamondShopStaticData()
        {
            // Six offers, with VideoCount running from 1 to 6. DiamondCount grows faster than the
            // count: 20, 45, 75, 105, 140, 180. The steps are 25, 30, 30, 35 and 40, so diamonds
            // per video rise from 20 at one video to 30 at six. Each IconPath ends in diamond_
            // plus that row's VideoCount, so a new row needs its own sprite under that folder.
            // These rows carry no Id or text, so code can pick one only by list position or by its
            // field values.
            VideoCount = 1,
            DiamondCount = 20,
            IconPath = "UIAssets/Sprites/DiamondShop/diamond_1"
        },
        new DiamondShopStaticData()
        {
            VideoCount = 2,
            DiamondCount = 45,
            IconPath = "UIAssets/Sprites/DiamondShop/diamond_2"
        },
        new DiamondShopStaticData()
        {
            VideoCount = 3,
            DiamondCount = 75,
            IconPath = "UIAssets/Sprites/DiamondShop/diamond_3"
        },
        new DiamondShopStaticData()
        {
            VideoCount = 4,
            DiamondCount = 105,
            IconPath = "UIAssets/Sprites/DiamondShop/diamond_4"
        },
        new DiamondShopStaticData()
        {
            VideoCount = 5,
            DiamondCount = 140,
            IconPath = "UIAssets/Sprites/DiamondShop/diamond_5"
        },
        new DiamondShopStaticData()
        {
            VideoCount = 6,
            DiamondCount = 180,
            IconPath = "UIAssets/Sprites/DiamondShop/diamond_6"
        },
    };

    //任务集合
    public static List<QuestsStaticData> QuestsStaticDatas = new List<QuestsStaticData>()
    {
        #region 每日日常任务

        //合并转盘次数
        new QuestsStaticData()
        {
            // Two daily quests, ids 1001 and 1002, are followed by nine chains of sushi-collection
            // quests. Their ids read 20, then the chain number, then the step, so 2043 is step 3
            // of chain 4. Each chain opens with one AcceptType.Default quest. Every later step is
            // OtherComplete and names the step before it in AccpetQuestsId, so 2043 follows 2042.
            // CompleteParam rises by 3 per chain, from 4 to 28, and CompleteCount steps through 5,
            // 10, 20, 50. Chain 1 has two steps, chain 2 three, and the rest four. IsOverQuests is
            // set only on the last step of each chain and on both daily quests.
            Id = 1001,
            Desc = "COMPLETE 5 MERGINGS",
            AcceptType = AcceptType.Daily,
            CompleteType = CompleteType.MergeTimes,
            CompleteCount = 5,
            RewardType = RewardType.Coin,
            RewardCount = 2 * 10000,
            IsOverQuests = true,
        },
        //观看娱乐视频
        new QuestsStaticData()
        {
            Id = 1002,
            Desc = "GET WATCHING VIDEO BONUS FOR 3 TIMES",
            AcceptType = AcceptType.Daily,
            CompleteType = CompleteType.WatchVideoTimes,
            CompleteCount = 3,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
            IsOverQuests = true,
        },
        #endregion

        #region 普通任务
        //周期1, 收集寿司数量，4级寿司
        new QuestsStaticData()
        {
            Id = 2011,
            Desc = "GET 5 SUSHI LV.4 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 4,
            RewardType = RewardType.Diamond,
            RewardCount = 2
        },
        new QuestsStaticData()
        {
            Id = 2012,
            Desc = "GET 10 SUSHI LV.4 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2011,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 4,
            RewardType = RewardType.Diamond,
            RewardCount = 2,
            IsOverQuests = true,
        },

        //周期2, 收集寿司数量，7级寿司
        new QuestsStaticData()
        {
            Id = 2021,
            Desc = "GET 5 SUSHI LV.7 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 7,
            RewardType = RewardType.Diamond,
            RewardCount = 2
        },
        new QuestsStaticData()
        {
            Id = 2022,
            Desc = "GET 10 SUSHI LV.7 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2021,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 7,
            RewardType = RewardType.Diamond,
            RewardCount = 3,
        },

        new QuestsStaticData()
        {
            Id = 2023,
            Desc = "GET 20 SUSHI LV.7 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2022,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 7,
            RewardType = RewardType.Diamond,
            RewardCount = 4,
            IsOverQuests = true,
        },

        //周期3, 收集寿司数量，10级寿司
        new QuestsStaticData()
        {
            Id = 2031,
            Desc = "GET 5 SUSHI LV.10 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 10,
            RewardType = RewardType.Diamond,
            RewardCount = 2
        },
        new QuestsStaticData()
        {
            Id = 2032,
            Desc = "GET 10 SUSHI LV.10 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2031,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 10,
            RewardType = RewardType.Diamond,
            RewardCount = 3,
        },

        new QuestsStaticData()
        {
            Id = 2033,
            Desc = "GET 20 SUSHI LV.10 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2032,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 10,
            RewardType = RewardType.Diamond,
            RewardCount = 4,
        },

        new QuestsStaticData()
        {
            Id = 2034,
            Desc = "GET 50 SUSHI LV.10 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2033,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 50,
            CompleteParam = 10,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
            IsOverQuests = true,
        },

        //周期4, 收集寿司数量，13级寿司
        new QuestsStaticData()
        {
            Id = 2041,
            Desc = "GET 5 SUSHI LV.13 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 13,
            RewardType = RewardType.Diamond,
            RewardCount = 2
        },
        new QuestsStaticData()
        {
            Id = 2042,
            Desc = "GET 10 SUSHI LV.13 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2041,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 13,
            RewardType = RewardType.Diamond,
            RewardCount = 3,
        },

        new QuestsStaticData()
        {
            Id = 2043,
            Desc = "GET 20 SUSHI LV.13 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2042,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 13,
            RewardType = RewardType.Diamond,
            RewardCount = 4,
        },

        new QuestsStaticData()
        {
            Id = 2044,
            Desc = "GET 50 SUSHI LV.13 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2043,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 50,
            CompleteParam = 13,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
            IsOverQuests = true,
        },

        //周期5, 收集寿司数量，16级寿司
        new QuestsStaticData()
        {
            Id = 2051,
            Desc = "GET 5 SUSHI LV.16 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 16,
            RewardType = RewardType.Diamond,
            RewardCount = 3
        },
        new QuestsStaticData()
        {
            Id = 2052,
            Desc = "GET 10 SUSHI LV.16 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2051,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 16,
            RewardType = RewardType.Diamond,
            RewardCount = 4,
        },

        new QuestsStaticData()
        {
            Id = 2053,
            Desc = "GET 20 SUSHI LV.16 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2052,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 16,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
        },

        new QuestsStaticData()
        {
            Id = 2054,
            Desc = "GET 50 SUSHI LV.16 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2053,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 50,
            CompleteParam = 16,
            RewardType = RewardType.Diamond,
            RewardCount = 6,
            IsOverQuests = true,
        },

        //周期6, 收集寿司数量，19级寿司
        new QuestsStaticData()
        {
            Id = 2061,
            Desc = "GET 5 SUSHI LV.19 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 19,
            RewardType = RewardType.Diamond,
            RewardCount = 3
        },
        new QuestsStaticData()
        {
            Id = 2062,
            Desc = "GET 10 SUSHI LV.19 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2061,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 19,
            RewardType = RewardType.Diamond,
            RewardCount = 4,
        },

        new QuestsStaticData()
        {
            Id = 2063,
            Desc = "GET 20 SUSHI LV.19 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2062,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 19,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
        },

        new QuestsStaticData()
        {
            Id = 2064,
            Desc = "GET 50 SUSHI LV.19 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2063,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 50,
            CompleteParam = 19,
            RewardType = RewardType.Diamond,
            RewardCount = 6,
            IsOverQuests = true,
        },

        //周期7, 收集寿司数量，22级寿司
        new QuestsStaticData()
        {
            Id = 2071,
            Desc = "GET 5 SUSHI LV.22 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 22,
            RewardType = RewardType.Diamond,
            RewardCount = 3
        },
        new QuestsStaticData()
        {
            Id = 2072,
            Desc = "GET 10 SUSHI LV.22 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2071,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 22,
            RewardType = RewardType.Diamond,
            RewardCount = 4,
        },

        new QuestsStaticData()
        {
            Id = 2073,
            Desc = "GET 20 SUSHI LV.22 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2072,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 22,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
        },

        new QuestsStaticData()
        {
            Id = 2074,
            Desc = "GET 50 SUSHI LV.22 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2073,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 50,
            CompleteParam = 22,
            RewardType = RewardType.Diamond,
            RewardCount = 6,
            IsOverQuests = true
        },


        //周期8, 收集寿司数量，25级寿司
        new QuestsStaticData()
        {
            Id = 2081,
            Desc = "GET 5 SUSHI LV.25 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 25,
            RewardType = RewardType.Diamond,
            RewardCount = 4
        },
        new QuestsStaticData()
        {
            Id = 2082,
            Desc = "GET 10 SUSHI LV.25 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2081,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 25,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
        },

        new QuestsStaticData()
        {
            Id = 2083,
            Desc = "GET 20 SUSHI LV.25 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2082,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 25,
            RewardType = RewardType.Diamond,
            RewardCount = 6,
        },

        new QuestsStaticData()
        {
            Id = 2084,
            Desc = "GET 50 SUSHI LV.25 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2083,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 50,
            CompleteParam = 25,
            RewardType = RewardType.Diamond,
            RewardCount = 7,
            IsOverQuests = true
        },

        //周期9, 收集寿司数量，28级寿司
        new QuestsStaticData()
        {
            Id = 2091,
            Desc = "GET 5 SUSHI LV.28 IN SCENE",
            AcceptType = AcceptType.Default,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 5,
            CompleteParam = 28,
            RewardType = RewardType.Diamond,
            RewardCount = 4
        },
        new QuestsStaticData()
        {
            Id = 2092,
            Desc = "GET 10 SUSHI LV.28 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2091,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 10,
            CompleteParam = 28,
            RewardType = RewardType.Diamond,
            RewardCount = 5,
        },

        new QuestsStaticData()
        {
            Id = 2093,
            Desc = "GET 20 SUSHI LV.28 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2092,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 20,
            CompleteParam = 28,
            RewardType = RewardType.Diamond,
            RewardCount = 6,
        },

        new QuestsStaticData()
        {
            Id = 2094,
            Desc = "GET 50 SUSHI LV.28 IN SCENE",
            AcceptType = AcceptType.OtherComplete,
            AccpetQuestsId = 2093,
            CompleteType = CompleteType.GetSushiInScene,
            CompleteCount = 50,
            CompleteParam = 28,
            RewardType = RewardType.Diamond,
            RewardCount = 7,
            IsOverQuests = true
        },
        #endregion
    };

    //新手引导的指引数据
    public static List<GuideStaticData> GuideStaticDatas = new List<GuideStaticData>()
    {
        //召唤第二个寿司
        new GuideStaticData()
        {
            // Fifteen tutorial steps, Id 101 to 115. Each PreId is the Id just before it, and the
            // first step's PreId is 0, so the steps form one straight chain. Each GuidePrefabPath
            // ends in GuideStep plus the Id minus 100. Step 101 starts on GuideEvent.GameInit,
            // steps 104 and 109 wait for CloseNewUnlock, and every other step uses AtOnce. Only
            // step 105 uses GuideObject.None with PassEventType.None, so it has nothing to click
            // or drag and ends on FinishRound. Only the last row sets IsFinalGuide. Inserting a
            // step also means rewriting the next row's PreId.
            Id = 101,
            PreId = 0,
            TriggerEvent = GuideEvent.GameInit,
            CompleteEvent = GuideEvent.CreateSushi,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep1",
            GuideObject = GuideObject.MainCreateBtn,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        new GuideStaticData()
        {
            Id = 102,
            PreId = 101,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.CreateSushi,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep2",
            GuideObject = GuideObject.MainCreateBtn,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        //合成两个寿司成为3级寿司
        new GuideStaticData()
        {
            Id = 103,
            PreId = 102,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.MergeSushi,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep3",
            GuideObject = GuideObject.SecondSushi,
            PassEventType = GuideObjectEventType.Drag,
            SpecialAction = GuideSpecialAction.MustMerge,
        },
        //解锁提示弹窗关闭后，拖拽3级寿司到塔台置顶
        new GuideStaticData()
        {
            Id = 104,
            PreId = 103,
            TriggerEvent = GuideEvent.CloseNewUnlock,
            CompleteEvent = GuideEvent.FlySushi,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep4",
            GuideObject = GuideObject.FirstSushi,
            PassEventType = GuideObjectEventType.Drag,
            SpecialAction = GuideSpecialAction.MustFly,
        },
        //一次围绕轨道的时间到达
        new GuideStaticData()
        {
            Id = 105,
            PreId = 104,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.FinishRound,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep5",
            GuideObject = GuideObject.None,
            PassEventType = GuideObjectEventType.None,
            SpecialAction = GuideSpecialAction.None,
        },
        //点击塔台，让寿司停下
        new GuideStaticData()
        {
            Id = 106,
            PreId = 105,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.StopFly,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep6",
            GuideObject = GuideObject.FirstSushi,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        //点击箱子，会生成一个新的寿司
        new GuideStaticData()
        {
            Id = 107,
            PreId = 106,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.OpenBox,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep7",
            GuideObject = GuideObject.SecondSushi,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.GiveBox,
        },
        //合并3级寿司
        new GuideStaticData()
        {
            Id = 108,
            PreId = 107,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.MergeSushi,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep8",
            GuideObject = GuideObject.SecondSushi,
            PassEventType = GuideObjectEventType.Drag,
            SpecialAction = GuideSpecialAction.MustMerge,
        },
        new GuideStaticData()
        {
            Id = 109,
            PreId = 108,
            TriggerEvent = GuideEvent.CloseNewUnlock,
            CompleteEvent = GuideEvent.FlySushi,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep9",
            GuideObject = GuideObject.FirstSushi,
            PassEventType = GuideObjectEventType.Drag,
            SpecialAction = GuideSpecialAction.MustFly,
        },
        //打开兑换弹窗
        new GuideStaticData()
        {
            Id = 110,
            PreId = 109,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.OpenExchange,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep10",
            GuideObject = GuideObject.MainExchangeBtn,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        //完成首次兑换
        new GuideStaticData()
        {
            Id = 111,
            PreId = 110,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.DoExchange,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep11",
            GuideObject = GuideObject.ExchangePanelExchangeBtn,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        //关闭兑换弹窗
        new GuideStaticData()
        {
            Id = 112,
            PreId = 111,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.CloseExchange,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep12",
            GuideObject = GuideObject.ExchangePanelCloseBtn,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        //打开商店弹窗
        new GuideStaticData()
        {
            Id = 113,
            PreId = 112,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.OpenShop,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep13",
            GuideObject = GuideObject.MainShopBtn,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        //打开商店-道具弹窗
        new GuideStaticData()
        {
            Id = 114,
            PreId = 113,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.OtherShopInitOver,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep14",
            GuideObject = GuideObject.ShopPanelOtherBtn,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
        },
        //提高寿司的产出速度
        new GuideStaticData()
        {
            Id = 115,
            PreId = 114,
            TriggerEvent = GuideEvent.AtOnce,
            CompleteEvent = GuideEvent.OtherShopBuyItem,
            GuidePrefabPath = "UIAssets/UIPrefabs/Guide/GuideStep15",
            GuideObject = GuideObject.ShopPanelOtherFirstItem,
            PassEventType = GuideObjectEventType.Click,
            SpecialAction = GuideSpecialAction.None,
            IsFinalGuide = true,
        },
    };

    #endregion
}
