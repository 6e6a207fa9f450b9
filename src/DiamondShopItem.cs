/*
 * Shows one diamond-shop offer and lets the player either watch a reward video or claim the
 * offer's diamonds. Init stores the offer data and fills the row, then OnVideoCountChange shows
 * either the claim button or the video button. All rows share one counter,
 * UserData.DiamondShopVideoSeenCount. A change to it raises EventOnDiamondShopVideoChange, so
 * every open row refreshes.
 */
using Game.Walker;
using UnityEngine;
using UnityEngine.UI;

public class DiamondShopItem : MonoBehaviour
{
    public Text TextDesc;
    public Text TextDiamondCount;
    public Image ImgIcon;
    public Text TextAlready;
    public Button BtnGet;
    public Button BtnVideo;

    /// <summary>
    /// Set only by Init. OnVideoCountChange and OnClickGet read it, so Init must run before the
    /// shared event can reach this row.
    /// </summary>
    private DiamondShopStaticData currentData;

    /// <summary>
    /// Subscribing in Awake and unsubscribing in OnDestroy keeps the row listening for as long as
    /// it exists.
    /// </summary>
    private void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventOnDiamondShopVideoChange, OnVideoCountChange);
    }

    void Start()
    {
        
    }

    public void Init(DiamondShopStaticData data)
    {
        currentData = data;
        TextDesc.text = string.Format(Texts.String_DiamondShopItemDesc, currentData.VideoCount);
        TextDiamondCount.text = MathUtils.GetSpecialUnitNumber(currentData.DiamondCount);
        ImgIcon.overrideSprite = Resources.Load<Sprite>(currentData.IconPath);
        OnVideoCountChange();
    }

    /// <summary>
    /// For example, with VideoCount 3 and a seen count of 4, the claim button shows. After
    /// claiming, the count drops to 1 and the video button returns.
    /// </summary>
    private void OnVideoCountChange()
    {
        TextAlready.text = string.Format(Texts.String_DiamondShopItemAlready, UserData.DiamondShopVideoSeenCount);
        if (UserData.DiamondShopVideoSeenCount >= currentData.VideoCount)
        {
            BtnGet.gameObject.SetActive(true);
            BtnVideo.gameObject.SetActive(false);
        }
        else
        {
            BtnGet.gameObject.SetActive(false);
            BtnVideo.gameObject.SetActive(true);
        }
    }

    void Update()
    {
        
    }

    /// <summary>
    /// The count is checked again because the button could be pressed after another row spent the
    /// shared videos.
    /// </summary>
    public void OnClickGet()
    {
        if (UserData.DiamondShopVideoSeenCount >= currentData.VideoCount)
        {
            // Only the offer's cost is subtracted, so extra videos carry over. A count of 5 minus
            // 3 leaves 2 for other offers.
            UserData.DiamondShopVideoSeenCount -= currentData.VideoCount;
            GameDataManager.AddDiamond(currentData.DiamondCount);
            EventDispatcher.TriggerEvent(Texts.EventOnDiamondShopVideoChange);
            // Asks the fly-in effect to move diamonds from this row's icon to the diamond counter
            // at the top of the screen.
            EventDispatcher.TriggerEvent(Texts.EventSpawnUIDiamonds, new EasyDiamondParameter(ImgIcon.transform.position, UIManager.Instance.TopDiamondTransform.position,DiamondSpawnerType.Diamond));
        }

        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void OnClickVideo()
    {
        // The counter only goes up inside the reward callback, so a video that is not rewarded
        // adds nothing.
        GameHelper.PlayRewardVideo((ISP) => 
        {
            UserData.DiamondShopVideoSeenCount += 1;
            EventDispatcher.TriggerEvent(Texts.EventOnDiamondShopVideoChange);
            AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
        }, null, null, Texts.VideoParameterBuyDiamond);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventOnDiamondShopVideoChange, OnVideoCountChange);
    }
}
