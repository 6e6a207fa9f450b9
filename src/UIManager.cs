/*
 * Drives the main game screen from one scene object that other code reaches through the static
 * Instance. Awake subscribes the panel handlers to dispatcher events, and OnDestroy unsubscribes
 * them. Start initialises the slot and parking managers and then checks offline earnings. Each
 * frame, Update puts a golden-box or timed automatic spawn into a random empty parking place,
 * raises the new-day event and ends the UFO earnings boost. FixedUpdate scales tween time by the
 * current speed ratio. Panels opened through OnPanelOpen form a stack in which only the top one is
 * visible, and OnPanelClose reveals the one beneath.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class UIManager : MonoBehaviour
{
    // 主界面
    public MainPanel MainPanel;
    public ParkingManager ParkingManager;
    public RunSlotManager SlotManager;
    // 起飞飞机Panel的位置
    public Transform FlyPlanePanel;
    // 起飞飞机尾焰Panel的位置
    public Transform FlyTrailPanel;
    // 起飞金币飞机Panel的位置
    public Transform GoalCoinPanel;
    // 机型商店
    public PlaneShopPanel PlaneShopPanel;
    // 加速
    public SpeedUpPanel SpeedUpPanel;
    // VIP
    public VIPPanel VIPPanel;
    // 解锁新机型
    public NewUnlockPanel NewUnlockPanel;
    // 兑换
    public ExchangePanel ExchangePanel;
    // UFO
    public UFOBonusPanel UFOBonusPanel;
    // 免费获得寿司
    public FreeUpPanel FreeUpPanel;
    // 幸运转盘
    public SpinWheel SpinWheelPanel;
    // 离线收益
    public OfflineEarningPanel OfflineEarningPanel;
    // 增益商店
    public BoostsShopPanel BoostsShopPanel;
    // 钻石商店
    public DiamondShopPanel DiamondShopPanel;
    // 设置
    public SettingPanel SettingPanel;
    // 通用信息框
    public MessageBoxPanel MessageBoxPanel;

    public QuestsPanel QuestsPanel;

    public GuidePanel GuidePanel;
    // 加载中
    public GameObject LoadingMask;
    // 顶部钻石的位置
    public Transform TopDiamondTransform;
    // 顶部金币的位置
    public Transform TopCoinTransform;

    public GameObject GroupCoin;

    /// <summary>
    /// Stack of panels opened through OnPanelOpen. The last element is the one shown, and the
    /// others stay in the list while hidden. Panels shown with a direct SetActive call are not
    /// tracked here.
    /// </summary>
    private List<GameObject> ActivePanelList = new List<GameObject>();

    // 返回本脚本的RectTransform
    public RectTransform RTransform
    {
        get;
        set;
    }

    /// <summary>
    /// While true, Update makes no spawns at all.
    /// </summary>
    public bool IsMerging
    {
        get;
        set;
    } = false;

    public static UIManager Instance
    {
        get;
        private set;
    }

    // 上次自动生成的时间
    private float lastAUTOSpawnTime;
    /// <summary>
    /// Seconds of Time.time between two checks for a changed calendar date.
    /// </summary>
    private float checkLastOnlineDayInterval = 30;

    public bool IsPausingAUTOSpawn
    {
        get;
        set;
    } = false;

    public bool IsUFOEarningUp
    {
        get;
        set;
    } = false;
    /// <summary>
    /// Time.time value at which the earnings boost ends. It is scene time and lives only in this
    /// object, unlike the saved speed-up end time in UserData.
    /// </summary>
    private float UFOEarningUpEndTime;

    private float lastOnlineDayCheckTime;

    /// <summary>
    /// Number of pending golden-box spawns. Update uses one per frame whenever an empty place
    /// exists, and while any remain the timed automatic spawn waits.
    /// </summary>
    public int GoldenBoxRemain
    {
        get;
        set;
    } = 0;

    /// <summary>
    /// While true, Update spawns only when more than one parking place is empty.
    /// </summary>
    public bool IsFreeUping
    {
        get;
        set;
    } = false;

    private void Awake()
    {
        // Set before anything else so that event handlers and later Start calls can reach this
        // object through Instance.
        Instance = this;

        lastAUTOSpawnTime = Time.time;
        lastOnlineDayCheckTime = Time.time;
        // Whatever day was held before is replaced by today, so the new-day event in Update fires
        // only when the date changes while the game is running.
        UserData.LastOnlineDay = DateTime.Today;
        RTransform = this.GetComponent<RectTransform>();

        // Each listener added here is removed in OnDestroy with the same type arguments and
        // handler, so a change here needs the matching change there.
        EventDispatcher.AddEventListener<bool>(Texts.EventShowLoading, ShowLoading);
        EventDispatcher.AddEventListener(Texts.EventShowPlaneShop, ShowPlaneShop);
        EventDispatcher.AddEventListener(Texts.EventShowSpeedUpPanel, ShowSpeedUpPanel);
        EventDispatcher.AddEventListener(Texts.EventShowExchangePanel, ShowExchangePanel);
        EventDispatcher.AddEventListener<int>(Texts.EventNewPlaneUnlock, ShowNewUnlockPanel);
        EventDispatcher.AddEventListener(Texts.EventOnClickUFO, ShowUFOBonusPanel);
        EventDispatcher.AddEventListener<string, int>(Texts.EventBuySushiFreeUp, ShowFreeUpPanel);
        EventDispatcher.AddEventListener<float>(Texts.EventUFOEarningUp, OnUFOEarningUpEnter);
        EventDispatcher.AddEventListener(Texts.EventShowSpinWheelPanel, ShowSpinWheelPanel);
        EventDispatcher.AddEventListener<float>(Texts.EventOnSpeedUpEnter, OnSpeedUpEnter);
        EventDispatcher.AddEventListener(Texts.EventShowVIPPanel, ShowVIPPanel);
        EventDispatcher.AddEventListener(Texts.EventShowBoostsShopPanel, ShowBoostsShopPanel);
        EventDispatcher.AddEventListener<GameObject>(Texts.EventOnPanelClose, OnPanelClose);
        EventDispatcher.AddEventListener(Texts.EventOnCoinNotEnough, OnCoinNotEnough);
        EventDispatcher.AddEventListener(Texts.EventOnDiamondNotEnough, OnDiamondNotEnough);
        EventDispatcher.AddEventListener(Texts.EventShowSettingPanel, ShowSettingPanel);
        EventDispatcher.AddEventListener<MessageBoxParameter>(Texts.EventShowMessageBoxPanel, ShowMessageBoxPanel);
        EventDispatcher.AddEventListener(Texts.EventShowQuestsPanel, ShowQuestsPanel);
    }

    private void Start()
    {
        AudioController.Instance.BGMPlay(Texts.SoundPath_BGM, UserData.MusicOn ? 1 : 0);
        // The slot manager is initialised before the offline check below, which reads its
        // EarningPerSec. An earning of zero shows no offline panel.
        SlotManager.Init();
        ParkingManager.Init();
        CheckAndShowOfflineEarning();

        if (!UserData.IsGuideOver)
        {
            // During the guide, the create button is registered with the guide manager before the
            // init event is raised, so the guide can find it when it reacts.
            GuideManager.Instance.GuideObjectDic[GuideObject.MainCreateBtn] = MainPanel.BtnCreateSushiGroup.gameObject;
            GuideManager.Instance.OnGuideEvent(GuideEvent.GameInit);
        }
    }

    void Update()
    {
        // Spawning is suspended during the guide and while a merge is in progress.
        if (UserData.IsGuideOver && !IsMerging)
        {
            // 建造满机器不会继续造
            if (IsFreeUping == false || ParkingManager.GetEmptyPlaceCount() > 1)
            {
                // With IsFreeUping set and only one empty place, nothing spawns, which keeps that
                // last place free. With two empty places, a spawn is still allowed.
                ParkingPlace emptyPlace = ParkingManager.GetRandomEmptyPlace();
                // 金宝箱剩余次数优先
                if (GoldenBoxRemain > 0)
                {
                    // When no place is empty, the counter is not decremented. The golden box waits
                    // for a free place and also holds back the timed spawn.
                    if (emptyPlace != null)
                    {
                        // The level comes from the row of the highest unlocked level: its
                        // AUTOSpawnLevel plus UFOGoldenBoxUpLevel. For example, 3 + 2 gives level
                        // 5.
                        GoldenBoxRemain--;
                        // 生成比自动生成等级更高的寿司

                        CreateNewPlane(GameDataManager.PlaneStaticDataDicByLevel[UserData.UnlockedPlaneLevel].AUTOSpawnLevel + StaticDatas.UFOGoldenBoxUpLevel, emptyPlace, "BoxDown", true, Texts.UFOGoldenBoxIconPath);
                    }
                }
                // 符合条件时自动造一架
                else if (Time.time - lastAUTOSpawnTime >= StaticDatas.AUTOSpawnSushiInterval && emptyPlace != null)
                {
                    // The timer resets only when a spawn happens. After a full board, the next
                    // free place is filled on the first frame it appears.
                    lastAUTOSpawnTime = Time.time;
                    CreateNewPlane(GameDataManager.PlaneStaticDataDicByLevel[UserData.UnlockedPlaneLevel].AUTOSpawnLevel,
                                  emptyPlace,
                                  "BoxDown",
                                  true,
                                  Texts.BoxAUTOPath);
                }
            }
        }


        // The day check runs about every 30 s and raises the new-day event at most once per date
        // change, before stamping the new day, so the listeners still see the day has changed.
        if (Time.time - lastOnlineDayCheckTime >= checkLastOnlineDayInterval)
        {
            if (UserData.LastOnlineDay != DateTime.Today)
            {
                EventDispatcher.TriggerEvent(Texts.EventNewDayCome);
                UserData.LastOnlineDay = DateTime.Today;
            }
            lastOnlineDayCheckTime = Time.time;
        }

        // Checked every frame, so the boost ends on the first frame at or after its end time, and
        // the effect event is raised with false.
        if (IsUFOEarningUp && UFOEarningUpEndTime <= Time.time)
        {
            OnUFOEarningUpExit();
        }
    }

    void FixedUpdate()
    {
        // Tweens driven by LeanTween's manual delta advance faster under speed-up or VIP. For
        // example, a fixed step of 0.02 s with a ratio of 2 gives 0.04.
        LeanTween.dtManual = Time.fixedDeltaTime * UserData.GetSpeedRatio();
    }

    /// <summary>
    /// 根据配置档创建指定等级的飞机。
    /// </summary>
    /// <param name="level">等级.</param>
    /// <param name="place">生成飞机处的parkingPlace.</param>
    /// <param name="animName">着陆动画名.</param>
    /// <param name="withBox">是否会爆宝箱.</param>
    /// <param name="boxId">宝箱的图像路径.</param>
    public void CreateNewPlane(int level, ParkingPlace place, string animName = null, bool withBox = false, string boxId = null)
    {
        //记录创建机型的个数
        UserData.OnCreateNewSushi(level);

        // The creation count above is recorded even when place is null.
        if (place != null)
        {
            place.CreatePlane(level, animName, withBox, boxId);
        }
    }

    /// <summary>
    /// 机型商店
    /// </summary>
    void ShowPlaneShop()
    {
        OnPanelOpen(PlaneShopPanel.gameObject);
    }

    void ShowSpeedUpPanel()
    {
        OnPanelOpen(SpeedUpPanel.gameObject);
    }

    void ShowNewUnlockPanel(int level)
    {
        NewUnlockPanel.gameObject.SetActive(true);
        NewUnlockPanel.Play(level);
    }

    void ShowExchangePanel()
    {
        OnPanelOpen(ExchangePanel.gameObject);
    }

    void ShowUFOBonusPanel()
    {
        UFOBonusPanel.gameObject.SetActive(true);
        // Random.Range with int bounds excludes the upper bound, so index runs from 0 to the
        // number of UFOType values minus one.
        int index = UnityEngine.Random.Range(0, Enum.GetValues(typeof(UFOType)).Length);
        UFOBonusPanel.Init(index);
    }

    /// <summary>
    /// Each call adds additionalTime (the UFO's UFOManyTimesEarningsDuration or a wheel slice's
    /// duration): it extends a running boost, or starts a new one from now if the boost has expired.
    /// </summary>
    void OnUFOEarningUpEnter(float additionalTime)
    {
        // Example: an end time of 50 at Time.time 40 with 30 added gives 80. At Time.time 60 the
        // boost has lapsed, so the end becomes 60 + 30 = 90.
        if (UFOEarningUpEndTime >= Time.time)
        {
            UFOEarningUpEndTime += additionalTime;
        }
        else
        {
            UFOEarningUpEndTime = Time.time + additionalTime;
        }
        IsUFOEarningUp = true;
        EventDispatcher.TriggerEvent<bool>(Texts.EventShowEarningUpEffect, true);
    }

    private void OnUFOEarningUpExit()
    {
        IsUFOEarningUp = false;
        EventDispatcher.TriggerEvent<bool>(Texts.EventShowEarningUpEffect, false);
    }

    /// <summary>
    /// 延长加速时间。
    /// </summary>
    /// <param name="additionalTime">增加的秒数.</param>
    public void OnSpeedUpEnter(float additionalTime)
    {
        //剩余时间
        float remain = Mathf.Max(0, (float)(UserData.SpeedUpTime - MathUtils.GetCurrentTimeSecond()));
        // The remaining time is clamped at zero so that an expired end time adds nothing. For
        // example, end 1100 at now 1030 with 60 added gives 1160, while end 1000 at now 1030 gives
        // 1090.
        UserData.SpeedUpTime = MathUtils.GetCurrentTimeSecond() + remain + additionalTime;
    }

    void ShowFreeUpPanel(string currentId, int currentLevel)
    {
        FreeUpPanel.gameObject.SetActive(true);
        FreeUpPanel.Init(currentId, currentLevel);
    }

    void ShowSpinWheelPanel()
    {
        SpinWheelPanel.gameObject.SetActive(true);
    }

    void ShowVIPPanel()
    {
        OnPanelOpen(VIPPanel.gameObject);
    }

    void ShowBoostsShopPanel()
    {
        OnPanelOpen(BoostsShopPanel.gameObject);
    }

    void ShowDiamondShopPanel()
    {
        OnPanelOpen(DiamondShopPanel.gameObject);
    }

    void ShowSettingPanel()
    {
        SettingPanel.gameObject.SetActive(true);
    }

    void ShowMessageBoxPanel(MessageBoxParameter parameter)
    {
        MessageBoxPanel.gameObject.SetActive(true);
        MessageBoxPanel.Init(parameter);
    }

    void ShowQuestsPanel()
    {
        OnPanelOpen(QuestsPanel.gameObject);
    }

    void OnPanelOpen(GameObject go)
    {
        // The current top panel is hidden before the new one is shown, so only one stacked panel
        // is visible at a time.
        if (ActivePanelList.Count > 0)
        {
            ActivePanelList[ActivePanelList.Count - 1].SetActive(false);
        }
        go.SetActive(true);
        // Reopening a panel that is already in the stack moves it to the top. For example, [A, B]
        // with A opened becomes [B, A], and B is hidden.
        if (ActivePanelList.Contains(go))
        {
            ActivePanelList.Remove(go);
        }
        ActivePanelList.Add(go);
        // The coin group stays visible while any stacked panel is open.
        GroupCoin.SetActive(true);
    }

    void OnPanelClose(GameObject go)
    {
        go.SetActive(false);
        // Removing a panel that is not in the stack leaves the list unchanged, and the current top
        // is still set active.
        ActivePanelList.Remove(go);
        if (ActivePanelList.Count <= 0)
        {
            GroupCoin.SetActive(false);
        }
        else
        {
            ActivePanelList[ActivePanelList.Count - 1].SetActive(true);
        }
    }

    /// <summary>
    /// Non-VIP players are sent to the VIP panel. VIP players get the spin wheel, which opens
    /// outside the panel stack.
    /// </summary>
    void OnCoinNotEnough()
    {
        if (!UserData.IsVIP)
        {
            ShowVIPPanel();
        }
        else
        {
            ShowSpinWheelPanel();
        }
    }

    /// <summary>
    /// Non-VIP players see the VIP panel, and VIP players see the diamond shop; both open through
    /// the panel stack.
    /// </summary>
    void OnDiamondNotEnough()
    {
        if (!UserData.IsVIP)
        {
            ShowVIPPanel();
        }
        else
        {
            ShowDiamondShopPanel();
        }
    }

    void OnApplicationFocus(bool enterGame)
    {
        // Losing focus stamps the offline start time and saves. Regaining focus measures the time
        // elapsed since that stamp.
        if (!enterGame)
        {
            UserData.OfflineTime = MathUtils.GetCurrentTimeSecond();

            GameDataManager.SaveUserDatas();
        }
        else
        {
            CheckAndShowOfflineEarning();
        }
    }
    void CheckAndShowOfflineEarning()
    {
        // No offline earnings are shown during the guide or while IsPlayAd is set.
        if (!UserData.IsGuideOver || UserData.IsPlayAd)
        {
            return;
        }
        // Example: now 5000 and OfflineTime 4400 give 600 seconds. The panel shows only if that is
        // at least OfflineMinTime and the slots earn something per second.
        float offlineSec = (float)(MathUtils.GetCurrentTimeSecond() - UserData.OfflineTime);
        if (offlineSec >= StaticDatas.OfflineMinTime && UIManager.Instance.SlotManager.EarningPerSec > 0)
        {
            OfflineEarningPanel.gameObject.SetActive(true);
            OfflineEarningPanel.ShowEarning(offlineSec);
        }
    }

    void ShowLoading(bool show)
    {
        LoadingMask.SetActive(show);
    }

    void OnDestroy()
    {
        // Mirrors the registrations in Awake one for one.
        EventDispatcher.RemoveEventListener<bool>(Texts.EventShowLoading, ShowLoading);
        EventDispatcher.RemoveEventListener(Texts.EventShowPlaneShop, ShowPlaneShop);
        EventDispatcher.RemoveEventListener(Texts.EventShowSpeedUpPanel, ShowSpeedUpPanel);
        EventDispatcher.RemoveEventListener(Texts.EventShowExchangePanel, ShowExchangePanel);
        EventDispatcher.RemoveEventListener<int>(Texts.EventNewPlaneUnlock, ShowNewUnlockPanel);
        EventDispatcher.RemoveEventListener(Texts.EventOnClickUFO, ShowUFOBonusPanel);
        EventDispatcher.RemoveEventListener<string, int>(Texts.EventBuySushiFreeUp, ShowFreeUpPanel);
        EventDispatcher.RemoveEventListener<float>(Texts.EventUFOEarningUp, OnUFOEarningUpEnter);
        EventDispatcher.RemoveEventListener(Texts.EventShowSpinWheelPanel, ShowSpinWheelPanel);
        EventDispatcher.RemoveEventListener<float>(Texts.EventOnSpeedUpEnter, OnSpeedUpEnter);
        EventDispatcher.RemoveEventListener(Texts.EventShowVIPPanel, ShowVIPPanel);
        EventDispatcher.RemoveEventListener(Texts.EventShowBoostsShopPanel, ShowBoostsShopPanel);
        EventDispatcher.RemoveEventListener<GameObject>(Texts.EventOnPanelClose, OnPanelClose);
        EventDispatcher.RemoveEventListener(Texts.EventOnCoinNotEnough, OnCoinNotEnough);
        EventDispatcher.RemoveEventListener(Texts.EventOnDiamondNotEnough, OnDiamondNotEnough);
        EventDispatcher.RemoveEventListener(Texts.EventShowSettingPanel, ShowSettingPanel);
        EventDispatcher.RemoveEventListener<MessageBoxParameter>(Texts.EventShowMessageBoxPanel, ShowMessageBoxPanel);
        EventDispatcher.RemoveEventListener(Texts.EventShowQuestsPanel, ShowQuestsPanel);
    }
}
