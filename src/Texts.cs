/*
 * Central table of shared strings: scene names, event names for EventDispatcher, display text and
 * string.Format patterns, key strings, tag and layer names, asset paths, reward-video parameters,
 * statistics event names and audio paths. Every member is a public static string or string array,
 * so callers read the current value at each use, and any code can reassign it at runtime. Nothing
 * here validates or looks anything up. Matching is by string value, so a sender and a receiver
 * must use the same field or an identical value.
 */
using UnityEngine;

public static class Texts {
    /// <summary>
    /// Scene names are held as plain strings, so renaming a scene asset does not update them.
    /// </summary>
    public static string SceneNameMain = "Main";
    public static string SceneNameFight = "Fight";

    /// <summary>
    /// Each event value equals its field name, which keeps every event distinct. Senders and
    /// listeners must also agree on the payload type: in the files here, EventShowTipMessage
    /// carries a string and EventSpawnUIDiamonds carries an EasyDiamondParameter.
    /// </summary>
    public static string EventStartLevel = "EventStartLevel";
    public static string EventShowLoading = "EventShowLoading";
    public static string EventShakeUI = "EventShakeUI";
    public static string EventUpdateCoin = "EventUpdateCoin";
    public static string EventUpdateBottleCap = "EventUpdateBottleCap";
    public static string EventUpdateDiamond = "EventUpdateDiamond";
    public static string EventOnOtherPlaceBought = "EventOnOtherPlaceBought";
    public static string EventNewPlaneUnlock = "EventNewPlaneUnlock";
    public static string EventShowPlaneShop = "EventShowPlaneShop";
    public static string EventShowSpeedUpPanel = "EventShowSpeedUpPanel";
    public static string EventShowGoalCoin = "EventShowGoalCoin";
    public static string EventShowExchangePanel = "EventShowExchangePanel";
    public static string EventUpdateStartGoal = "EventUpdateStartGoal";
    public static string EventUpdateDiscount = "EventUpdateDiscount";
    public static string EventOnClickUFO = "EventOnClickUFO";
    public static string EventBuySushiFreeUp = "EventBuySushiFreeUp";
    public static string EventSpawnUIDiamonds = "EventSpawnUIDiamonds";
    public static string EventUFOEarningUp = "EventUFOEarningUp";
    public static string EventShowSpinWheelPanel = "EventShowSpinWheelPanel";
    public static string EventOnSpeedUpEnter = "EventOnSpeedUpEnter";
    public static string EventShowTipMessage = "EventShowTipMessage";
    public static string EventOnBoughtVIP = "EventOnBoughtVIP";
    public static string EventOnPanelClose = "EventOnPanelClose";
    public static string EventShowVIPPanel = "EventShowVIPPanel";
    public static string EventShowBoostsShopPanel = "EventShowBoostsShopPanel";

    /// <summary>
    /// Currency, video counter, settings, message box, day change and quest events follow the same
    /// rule that the value equals the field name.
    /// </summary>
    public static string EventOnCoinNotEnough = "EventOnCoinNotEnough";
    public static string EventOnDiamondNotEnough = "EventOnDiamondNotEnough";
    public static string EventOnDiamondShopVideoChange = "EventOnDiamondShopVideoChange";
    public static string EventOnVideoCountChange = "EventOnVideoCountChange";
    public static string EventShowSettingPanel = "EventShowSettingPanel";
    public static string EventShowEarningUpEffect = "EventShowEarningUpEffect";
    public static string EventShowMessageBoxPanel = "EventShowMessageBoxPanel";
    public static string EventNewDayCome = "EventNewDayCome";
    public static string EventUpdateDailyQuests = "EventUpdateDailyQuests";
    public static string EventShowQuestsPanel = "EventShowQuestsPanel";
    public static string EventUpdateQuestsItem = "EventUpdateQuestsItem";
    public static string EventUpdateQuestsHasFinished = "EventUpdateQuestsHasFinished";

    /// <summary>
    /// Sushi drag begin and end notifications, named the same way as the other events.
    /// </summary>
    public static string EventOnSushiDragBegin = "EventOnSushiDragBegin";
    public static string EventOnSushiDragEnd = "EventOnSushiDragEnd";

    /// <summary>
    /// Looked up by name on an animation component, so it has to equal that clip or state name
    /// exactly.
    /// </summary>
    public static string AnimationPlatformIdle = "Idle";

    /// <summary>
    /// The display patterns below go through string.Format. Each {0} or {1} needs a matching
    /// argument, and a pattern with more placeholders than arguments throws a FormatException.
    /// </summary>
    public static string String_SpeedUpDesc = "DOUBLE THE SPEED ADD {0} SECONDS";
    /// <summary>
    /// Matches the suffix Unity appends to the names of objects created with Instantiate.
    /// </summary>
    public static string String_PrefabSuffix = "(Clone)";
    /// <summary>
    /// Level-titled patterns take the level as {0}, so formatting with 3 gives "BAR COUNTER
    /// (LV.3)".
    /// </summary>
    public static string String_BarCounterItemTitle = "BAR COUNTER (LV.{0})";
    /// <summary>
    /// The % after {0} is literal text, so 15 produces "...15%"; the number is not multiplied by
    /// 100.
    /// </summary>
    public static string String_BarCounterItemDesc = "BAR EARNINGS INCRASE {0}%";
    public static string String_DiscountItemTitle = "DISCOUNT(LV.{0})";
    public static string String_DiscountItemDesc = "ALL SUSHI {0}% OFF";
    /// <summary>
    /// The tip patterns take one multiplier each, so 2 gives "COINS x 2".
    /// </summary>
    public static string String_CoinTip = "COINS x {0}";
    public static string String_SpeedTip = "SPEED x {0}";
    /// <summary>
    /// Takes two arguments, multiplier then seconds. UFOBonusPanel passes UFOManyTimesEarningsTimes
    /// and UFOManyTimesEarningsDuration, so 2 and 30 give "X2 EARNINGS 30S".
    /// </summary>
    public static string String_UFOManyTimesEarningDesc = "X{0} EARNINGS {1}S";
    /// <summary>
    /// Has no placeholders, so string.Format returns it unchanged even when called with no
    /// arguments, as UFOBonusPanel does.
    /// </summary>
    public static string String_UFOGoldenBoxDesc = "GOLDEN BOX";
    /// <summary>
    /// UFOBonusPanel fills {0} with StaticDatas.UFODiamondsCount.
    /// </summary>
    public static string String_UFODiamondDesc = "X{0} DIAMONDS";
    /// <summary>
    /// Fixed messages with no placeholders, shown as written.
    /// </summary>
    public static string String_NoMoreVacancy = "no more vacancy";
    public static string String_NoVideoContent = "Sorry, no video can be played";
    public static string String_VideoFailedContent = "You didn't get the reward, because video played failed";
    public static string String_CheckNetwork = "You didn't get the reward, because video played failed.Please check your network connection";

    /// <summary>
    /// Level prefix with no placeholder, so a number has to be appended to it.
    /// </summary>
    public static string String_LVPoint = "LV.";
    /// <summary>
    /// VIP panel lines take one value as {0}; for example, 20 gives "+20% SPEED".
    /// </summary>
    public static string String_VIPPanelDesc1 = "+{0}% SPEED";
    public static string String_VIPPanelDesc2 = "+{0} VACANCY";
    public static string String_VIPPanelDesc3 = "+{0} MORE COUNTER";
    /// <summary>
    /// Contains a newline and a Unity rich-text color tag around {0}. The tag renders as color only
    /// in a Text with rich text enabled; otherwise it shows up literally.
    /// </summary>
    public static string String_VIPPanelDesc4 = "GET WATCHING VIDEO\nBONUS FOR <color=#FFD640FF>{0}</color> TIME TODAY";
    public static string String_VIPPanelDesc5 = "GET {0}";
    /// <summary>
    /// {0:0.##} prints at most two decimals and drops trailing zeros: 3.14159 gives "+3.14% OFFLINE
    /// EARNINGS", and 5 gives "+5% OFFLINE EARNINGS".
    /// </summary>
    public static string String_VIPPanelDesc6 = "+{0:0.##}% OFFLINE EARNINGS";
    /// <summary>
    /// Like the other tagged patterns, this needs rich text for its color tag to render.
    /// </summary>
    public static string String_VIPPanelRemainTimes = "MORE TIMES TO <color=#FFD640FF>{0}</color>";
    /// <summary>
    /// Diamond shop and cycle reward patterns: each takes one value, one contains a newline, and
    /// the others wrap {0} in color tags.
    /// </summary>
    public static string String_DiamondShopItemDesc = "WATCHING {0} VIDEO\nTO GET BONUS";
    public static string String_DiamondShopItemAlready = "<color=#7D23B9FF>{0}</color> GET";
    public static string String_CycleRewardDesc = "WATCHING <color=#F1CA3EFF>{0}</color> VIDEOS TO GET BONUS";

    /// <summary>
    /// Fixed uppercase headings with no placeholders.
    /// </summary>
    public static string String_DAILY = "DAILY";
    public static string String_ACHIEVEMENT = "ACHIEVEMENT";

    public static string String_CONGRATULATIONS = "CONGRATULATIONS";
    public static string String_MESSAGE = "MESSAGE";

    /// <summary>
    /// Key strings identify values by their string, not by the field name. Editing a value stops it
    /// matching anything written under the previous value.
    /// </summary>
    public static string PPKey_CurrentCoin = "PPKey_CurrentCoin";
    public static string PPKey_CurrentBottleCap = "PPKey_CurrentBottleCap";
    public static string PPKey_CurrentDiamond = "PPKey_CurrentDiamond";
    public static string PPKey_UnlockedPlaneLevel = "PPKey_UnlockedPlaneLevel";
    /// <summary>
    /// This field's value differs from its field name; any code using the field gets the value
    /// shown here.
    /// </summary>
    public static string PPKey_UnlockedBarCounterLevel = "PPKey_UnlockedAirlineLevel";
    public static string PPKey_UnlockedDiscountLevel = "PPKey_UnlockedDiscountLevel";
    public static string PPKey_CurrentFightLevel = "PPKey_CurrentFightLevel";
    public static string PPKey_LastCreatePlaneLevel = "PPKey_LastCreatePlaneLevel";
    /// <summary>
    /// Both dictionary keys and the quests key on 302 are plain strings like the others; the shape
    /// of the data stored under them is up to their callers.
    /// </summary>
    public static string PPKey_ParkingPlaceInfoDic = "PPKey_ParkingPlaceInfoDic";
    public static string PPKey_PlaneInfoDic = "PPKey_PlaneInfoDic";
    public static string PPKey_SpeedUpTimeRemain = "PPKey_SpeedUpTimeRemain";
    public static string PPKey_OfflineTime = "PPKey_OfflineTime";
    public static string PPKey_IsVIP = "PPKey_IsVIP";
    public static string PPKey_VIPVideoSeenCount = "PPKey_VIPVideoSeenCount";
    public static string PPKey_DiamondShopVideoSeenCount = "PPKey_DiamondShopVideoSeenCount";
    public static string PPKey_CycleRewardVideoSeenCount = "PPKey_CycleRewardVideoSeenCount";
    public static string PPKey_MusicOn = "PPKey_MusicOn";
    public static string PPKey_SoundOn = "PPKey_SoundOn";
    public static string PPKey_LevelMergeTimes = "PPKey_LevelMergeTimes";
    public static string PPKey_QuestsDynamicInfoDic = "PPKey_QuestsDynamicInfoDic";
    public static string PPKey_LastOnlineDay = "PPKey_LastOnlineDay";
    public static string PPKey_IsGuideOver = "PPKey_IsGuideOver";

    /// <summary>
    /// Tag and layer names must exist in the project's tag and layer settings for lookups by these
    /// names to succeed.
    /// </summary>
    public static string TagPlayer = "Player";
    public static string TagSpinWheelArrow = "SpinWheelArrow";
    public static string LayerUI = "UI";
    /// <summary>
    /// Four sprite paths in a fixed order. An index into this array must be 0 to 3, and reordering
    /// the entries changes which sprite each index gives.
    /// </summary>
    public static string[] ParkingPlaceSpritePaths = new string[] {
        "UIAssets/Sprites/Main/sushi_bg",
        "UIAssets/Sprites/Main/sushi_bg_3",
        "UIAssets/Sprites/Main/sushi_bg_4",
        "UIAssets/Sprites/Main/sushi_bg_1"
    };

    /// <summary>
    /// Root folders end in a slash, so a file name can be appended directly.
    /// </summary>
    public static string SushiSpriteRootPath = "UIAssets/Sprites/Sushis/";
    public static string ShopOthersSpriteRootPath = "UIAssets/Sprites/ShopOthers/";
    /// <summary>
    /// Paths are relative to a Resources folder and have no file extension, which is the form
    /// Resources.Load expects. UFOBonusPanel loads the three UFO icon paths as Sprites this way.
    /// </summary>
    public static string BoxBuyPath = "UIAssets/Sprites/GiftBox/lucky_2";
    public static string BoxAUTOPath = "UIAssets/Sprites/GiftBox/lucky_1";
    public static string UFOManyTimesEarningIconPath = "UIAssets/Sprites/DiamondShop/clock";
    public static string UFOGoldenBoxIconPath = "UIAssets/Sprites/GiftBox/lucky_3";
    public static string UFODiamondIconPath = "UIAssets/Sprites/DiamondShop/diamond_3";
    public static string VIPRewardIconPath = "UIAssets/Sprites/DiamondShop/diamond_6";
    public static string CoinMorePath = "UIAssets/Sprites/Main/coin_more";
    public static string Diamond4Path = "UIAssets/Sprites/DiamondShop/diamond_4";

    /// <summary>
    /// Passed as the last argument to GameHelper.PlayRewardVideo; UFOBonusPanel passes
    /// VideoParameterUFO.
    /// </summary>
    public static string VideoParameterBuyVIP = "VideoBuyVIP";
    public static string VideoParameterBuyDiamond = "VideoBuyDiamond";
    public static string VideoParameterMoreOfflineEarnings = "VideoMoreOfflineEarnings";
    public static string VideoParameterStartSpin = "VideoStartSpin";
    public static string VideoParameterBuySushi = "VideoBuySushi";
    public static string VideoParameterFreeUpSushi = "VideoFreeUpSushi";
    public static string VideoParameterSpeedUp = "VideoSpeedUp";
    public static string VideoParameterUFO = "VideoUFO";


    /// <summary>
    /// Statistics event names have no Event prefix in their values, so they stay distinct from the
    /// UI event names above.
    /// </summary>
    public static string StatisticsEventQuitGameState = "QuitGameState";
    public static string StatisticsEventOnMainMenuShow = "OnMainMenuShow";
    public static string StatisticsEventOnSettingMenuShow = "OnSettingMenuShow";

    public static string StatisticsEventOnCannonMenuShow = "OnCannonMenuShow";
    public static string StatisticsEventOnSceneMenuShow = "OnSceneMenuShow";
    public static string StatisticsEventOnSuperFireMenuShow = "OnSuperFireMenuShow";
    public static string StatisticsEventOnCollectionMenuShow = "OnCollectionMenuShow";
    public static string StatisticsEventOnFailed = "OnFailed";
    public static string StatisticsEventOnSucceed = "OnSucceed";
    public static string StatisticsEventBuyAvatar = "BuyAvatar";
    public static string StatisticsEventBuyScene = "BuyScene";
    public static string StatisticsEventBuySuperFire = "BuySuperFire";
    public static string StatisticsEventContinueGame = "ContinueGame";
    public static string StatisticsEventContinueGameSucceed = "ContinueGameSucceed";

    public static string StatisticsEventVoiceState = "VoiceState";
    public static string StatisticsEventShakeState = "ShakeState";


    public static string StatisticsEventQuitGameLevel = "QuitGameLevel";
    public static string StatisticsEventQuitGamePrefab = "QuitGamePrefab";
    public static string StatisticsEventBuyAvatarOnNewWindowDiamond = "BuyAvatarOnNewWindowDiamond";
    /// <summary>
    /// Several actions come in pairs: one name for the attempt and one with a Succeed suffix.
    /// </summary>
    public static string StatisticsEventBuyAvatarOnNewWindowVideo = "BuyAvatarOnNewWindowVideo";
    public static string StatisticsEventBuyAvatarOnNewWindowVideoSucceed = "BuyAvatarOnNewWindowVideoSucceed";
    public static string StatisticsEventBuyAvatarOnShopVideo = "BuyAvatarOnShopVideo";
    public static string StatisticsEventBuyAvatarOnShopVideoSucceed = "BuyAvatarOnShopVideoSucceed";
    public static string StatisticsEventDoubleDiamond = "DoubleDiamond";
    public static string StatisticsEventDoubleDiamondSucceed = "DoubleDiamondSucceed";
    public static string StatisticsEventResetSuperFire = "ResetSuperFire";
    public static string StatisticsEventResetSuperFireSucceed = "ResetSuperFireSucceed";
    public static string StatisticsEventStartSpinVideo = "StartSpinVideo";
    public static string StatisticsEventStartSpinVideoSucceed = "StartSpinVideoSucceed";
    public static string StatisticsEventCollectionDiamondStartSpinVideo = "CollectionDiamondStartSpinVideo";
    public static string StatisticsEventCollectionDiamondStartSpinVideoSucceed = "CollectionDiamondStartSpinVideoSucceed";
    public static string StatisticsEventSpinPanelShow = "SpinPanelShow";
    public static string StatisticsEventTrialCannonGuide = "TrialCannonGuide";
    public static string StatisticsEventTrialCannonVideo = "TrialCannonVideo";
    public static string StatisticsEventTrialCannonVideoSucceed = "TrialCannonVideoSucceed";
    public static string StatisticsEventTrialCannonAgainPanelShow = "TrialCannonAgainPanelShow";
    public static string StatisticsEventTrialCannonAgainVideo = "TrialCannonAgainVideo";
    public static string StatisticsEventTrialCannonAgainVideoSucceed = "TrialCannonAgainVideoSucceed";
    public static string StatisticsEventCollectionSpinPanelShow = "CollectionSpinPanelShow";

    /// <summary>
    /// Audio asset paths. UFOBonusPanel passes SoundPath_BtnClick to
    /// AudioController.Instance.SoundPlay.
    /// </summary>
    public static string SoundPath_BGM = "Audio/BGM";
    public static string SoundPath_SpinWheelHit = "Audio/SpinWheelHit";
    public static string SoundPath_Goal = "Audio/Goal";
    public static string SoundPath_Merge = "Audio/Merge";
    public static string SoundPath_MergeNew = "Audio/Merge_New";
    public static string SoundPath_Fly = "Audio/Fly";
    public static string SoundPath_FlyReturn = "Audio/FlyReturn";
    public static string SoundPath_Swap = "Audio/Swap";
    public static string SoundPath_OpenBox = "Audio/OpenBox";
    public static string SoundPath_BtnClick = "Audio/BtnClick";
}
