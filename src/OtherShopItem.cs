/*
 * One entry in the shop's other tab, selling a bar counter or discount upgrade for bottle caps.
 * Init stores the static data and the owning shop, fills in the icon and texts, and reports to the
 * guide while it runs. UpdatePrice runs from Init and on every bottle cap change. It dims the buy
 * button when caps fall short and shows the item as owned, buyable or locked by comparing its
 * level with the unlocked level. Buying raises that unlocked level by one, raises the matching
 * event and deducts the price.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class OtherShopItem : MonoBehaviour
{
    public Image ImgIcon;
    public Text TextTitle;
    public Text TextDesc;
    public Text TextPrice;
    public CanvasGroup GroupBtnBuy;
    public GameObject BtnBuy;
    public GameObject ImgOwned;
    public GameObject ImgLocked;

    private PlaneShopPanel parentPlaneShop;
    private ShopOthersStaticData othersStaticData;


    void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventUpdateBottleCap, UpdatePrice);
    }
    // Use this for initialization
    void Start()
    {

    }
    public void Init(ShopOthersStaticData shopOthersStaticData, PlaneShopPanel PlaneShop)
    {
        if (!UserData.IsGuideOver)
        {
            //添加引导事件
            if(shopOthersStaticData.Id == "BarCounter_01")
            {
                // Only the bar counter item with this id becomes the guide target, but every item
                // reports that it has been set up.
                GuideManager.Instance.GuideObjectDic[GuideObject.ShopPanelOtherFirstItem] = BtnBuy;
            }
            //触发引导事件
            GuideManager.Instance.OnGuideEvent(GuideEvent.OtherShopInitOver);
        }
       
        othersStaticData = shopOthersStaticData;
        parentPlaneShop = PlaneShop;

        ImgIcon.overrideSprite = Resources.Load<Sprite>(Texts.ShopOthersSpriteRootPath + othersStaticData.Id);
        switch (othersStaticData.Type)
        {
            case ShopOthersType.BarCounter:
                TextTitle.text = string.Format(Texts.String_BarCounterItemTitle, othersStaticData.Level);
                // Number is a fraction; it is shown as a percentage, so 0.2 appears as 20, rounded so
                // that float error (0.15f x 100 = 15.000001) does not show.
                TextDesc.text = string.Format(Texts.String_BarCounterItemDesc, Math.Round(othersStaticData.Number * 100, 2));
                break;
            case ShopOthersType.Discount:
                TextTitle.text = string.Format(Texts.String_DiscountItemTitle, othersStaticData.Level);
                TextDesc.text = string.Format(Texts.String_DiscountItemDesc, Math.Round(othersStaticData.Number * 100, 2));
                break;
        }
        // Run once here so the button state is correct before any bottle cap change arrives.
        UpdatePrice();
    }

    private void UpdatePrice()
    {
        double price = othersStaticData.Price;
        GroupBtnBuy.alpha = UserData.CurrentBottleCap >= price ? 1f : 0.5f;
        TextPrice.text = MathUtils.GetSpecialUnitNumber(price);
        switch (othersStaticData.Type)
        {
            case ShopOthersType.BarCounter:
                // Levels up to the unlocked one are owned, the next one is buyable and higher ones
                // are locked. For example, with level 2 unlocked, levels 1 and 2 show owned, level
                // 3 shows buy and level 4 shows locked.
                if (othersStaticData.Level < UserData.UnlockedBarCounterLevel + 1)//已拥有
                {
                    BtnBuy.SetActive(false);
                    ImgOwned.SetActive(true);
                    ImgLocked.SetActive(false);
                }
                else if (othersStaticData.Level == UserData.UnlockedBarCounterLevel + 1)//可购买
                {
                    BtnBuy.SetActive(true);
                    ImgOwned.SetActive(false);
                    ImgLocked.SetActive(false);
                }
                else  //锁定
                {
                    BtnBuy.SetActive(false);
                    ImgOwned.SetActive(false);
                    ImgLocked.SetActive(true);
                }
                break;
            case ShopOthersType.Discount:
                // Same three-way split as for bar counters, but against the unlocked discount
                // level.
                if (othersStaticData.Level < UserData.UnlockedDiscountLevel + 1)//已拥有
                {
                    BtnBuy.SetActive(false);
                    ImgOwned.SetActive(true);
                    ImgLocked.SetActive(false);
                }
                else if (othersStaticData.Level == UserData.UnlockedDiscountLevel + 1)//可购买
                {
                    BtnBuy.SetActive(true);
                    ImgOwned.SetActive(false);
                    ImgLocked.SetActive(false);
                }
                else  //锁定
                {
                    BtnBuy.SetActive(false);
                    ImgOwned.SetActive(false);
                    ImgLocked.SetActive(true);
                }
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }


    public void OnClickBuy()
    {
        // A purchase raises the unlocked level by one rather than setting it to this item's level.
        // It relies on the buy button being shown only for the next level.
        if (UserData.CurrentBottleCap >= othersStaticData.Price)
        {
            switch (othersStaticData.Type)
            {
                case ShopOthersType.BarCounter:
                    UserData.UnlockedBarCounterLevel++;
                    EventDispatcher.TriggerEvent(Texts.EventUpdateStartGoal);
                    break;
                case ShopOthersType.Discount:
                    UserData.UnlockedDiscountLevel++;
                    EventDispatcher.TriggerEvent(Texts.EventUpdateDiscount);
                    break;
            }
            GameDataManager.AddBottleCap(othersStaticData.Price * -1);
            parentPlaneShop.OnClickGuideBtnOther();
        }
        else
        {
            // If caps are short, the exchange panel opens instead and nothing else changes.
            EventDispatcher.TriggerEvent(Texts.EventShowExchangePanel);
        }
        if (!UserData.IsGuideOver)
        {
            // Reported whether or not the purchase succeeded.
            GuideManager.Instance.OnGuideEvent(GuideEvent.OtherShopBuyItem);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1f);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateBottleCap, UpdatePrice);
    }
}
