/*
 * Main screen controls for creating sushi, showing the speed-up countdown and opening other
 * panels. Coin and discount events refresh the create button through UpdateBtnCreate, which also
 * caches the price and static data that OnClickCreatePlane depends on. Update polls the speed-up
 * flag to swap the icon for the countdown and rewrites the countdown every frame while speed-up
 * lasts. Clicks raise panel events, play a click sound and, while the guide runs, report guide
 * events.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainPanel : MonoBehaviour
{
    public GameObject PlaneRecoverer;
    public Image ImgCreate;
    public Text TextCreatePrice;
    public GameObject SpeedUpIcon;
    public Text TextSpeedUpTimer;
    public CanvasGroup BtnCreateSushiGroup;
    public GameObject QuestsTip;
    public GameObject BtnShop;

    /// <summary>
    /// Compared with the user's last created level to decide whether the sprite and static data
    /// need reloading.
    /// </summary>
    private int cacheLastCreatePlaneLevel;
    private PlaneStaticData cacheLastCreatePlaneStaticData;
    private double cacheLastCreatePlanePrice;
    /// <summary>
    /// Starts false, so the icon and timer are only switched once the speed-up flag first differs
    /// from this value.
    /// </summary>
    private bool hasSpeedUp;

    void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventUpdateCoin, UpdateBtnCreate);
        EventDispatcher.AddEventListener(Texts.EventUpdateDiscount, UpdateBtnCreate);
        EventDispatcher.AddEventListener<bool>(Texts.EventUpdateQuestsHasFinished, UpdateQuestsHasFinished);
        //添加引导事件
        if (!UserData.IsGuideOver)
        {
            // Registered only while the guide runs, so a guide step can bind to the shop button.
            GuideManager.Instance.GuideObjectDic[GuideObject.MainShopBtn] = BtnShop;
        }
    }

    // Use this for initialization
    void Start()
    {
        UpdateBtnCreate();
        QuestsManager.Instance.UpdateHasFinished();
    }


    // Update is called once per frame
    void Update()
    {
        if (hasSpeedUp != UserData.IsSpeedUp)
        {
            hasSpeedUp = UserData.IsSpeedUp;
            if (hasSpeedUp)
            {
                SpeedUpIcon.SetActive(false);
                TextSpeedUpTimer.gameObject.SetActive(true);
            }
            else
            {
                SpeedUpIcon.SetActive(true);
                TextSpeedUpTimer.gameObject.SetActive(false);
            }
        }
        if (UserData.IsSpeedUp)
        {
            // Clamped at zero so the timer never goes negative; for example, 3725 seconds left
            // shows 01:02:05.
            float leftTime = Mathf.Max(0, (float)(UserData.SpeedUpTime - MathUtils.GetCurrentTimeSecond()));
            System.TimeSpan time = System.TimeSpan.FromSeconds(leftTime);
            TextSpeedUpTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
        }
    }

    /// <summary>
    /// Runs on every coin or discount change; the sprite is reloaded only when the last created
    /// level changes, but the price and the dimming are always refreshed.
    /// </summary>
    private void UpdateBtnCreate()
    {
        if (cacheLastCreatePlaneLevel != UserData.LastCreatePlaneLevel)
        {
            cacheLastCreatePlaneLevel = UserData.LastCreatePlaneLevel;
            cacheLastCreatePlaneStaticData = GameDataManager.PlaneStaticDataDicByLevel[cacheLastCreatePlaneLevel];
            ImgCreate.overrideSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath + cacheLastCreatePlaneStaticData.Id);
        }
        cacheLastCreatePlanePrice = UserData.GetCurrentPriceById(cacheLastCreatePlaneStaticData.Id);
        TextCreatePrice.text = MathUtils.GetSpecialUnitNumber(cacheLastCreatePlanePrice);
        // The button is dimmed to half alpha when coins fall short, for example 90 coins against a
        // price of 100.
        BtnCreateSushiGroup.alpha = UserData.CurrentCoin >= cacheLastCreatePlanePrice ? 1 : 0.5f;
    }

    private void UpdateQuestsHasFinished(bool hasFinished)
    {
        QuestsTip.SetActive(hasFinished);
    }

    public void OnClickCreatePlane()
    {
        // Checks the cached price, so UpdateBtnCreate must have run first.
        if (UserData.CurrentCoin >= cacheLastCreatePlanePrice)
        {
            // Coins are only taken after a free place is found. If none is free, the user gets a
            // no-vacancy tip and keeps the coins.
            ParkingPlace place = UIManager.Instance.ParkingManager.GetEmptyPlace();
            if (place != null)
            {
                UIManager.Instance.CreateNewPlane(UserData.LastCreatePlaneLevel, place);
                UserData.AddPlaneIndex(cacheLastCreatePlaneStaticData.Id);
                GameDataManager.AddCoin(cacheLastCreatePlanePrice * -1);
            }
            else
            {
                EventDispatcher.TriggerEvent<string>(Texts.EventShowTipMessage, Texts.String_NoMoreVacancy);
            }
        }
        else
        {
            EventDispatcher.TriggerEvent(Texts.EventOnCoinNotEnough);
        }
        // The guide event is sent whether or not a plane was actually created.
        if (!UserData.IsGuideOver)
        {
            GuideManager.Instance.OnGuideEvent(GuideEvent.CreateSushi);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
    public void OnClickPlaneShop()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowPlaneShop);
        if (!UserData.IsGuideOver)
        {
            GuideManager.Instance.OnGuideEvent(GuideEvent.OpenShop);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
    public void OnClickSpeedUp()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowSpeedUpPanel);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }
    public void OnClickSetting()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowSettingPanel);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }

    public void OnClickQuests()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowQuestsPanel);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateCoin, UpdateBtnCreate);
        EventDispatcher.RemoveEventListener(Texts.EventUpdateDiscount, UpdateBtnCreate);
        EventDispatcher.RemoveEventListener<bool>(Texts.EventUpdateQuestsHasFinished, UpdateQuestsHasFinished);
    }
}
