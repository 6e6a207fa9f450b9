/*
 * Each shop row shows one level of item with its price, lock state and buy buttons, and keeps them
 * current through coin, diamond, discount and unlock events. The highest unlocked level picks one
 * option: coins, a reward video, or diamonds. Every purchase needs an empty slot, chosen at
 * random, and builds a boxed item there through UIManager.CreateNewPlane. Coin purchases count
 * toward a periodic free upgrade kept in the owning shop panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PlaneShopItem : MonoBehaviour {
    public Image ImgPlane;
    public GameObject ImgSale;
    public Text TextName;
    public Text TextOffRatio;
    public Text TextPrice;
    public Text TextDiamondPrice;
    public Image ImgSpeed;
    public Image ImgCoins;

    public GameObject BtnBuy;
    public CanvasGroup GroupBtnBuy;
    public GameObject BtnVideoBuy;
    public GameObject BtnDiamondBuy;
    public CanvasGroup GroupBtnDiamondBuy;

    public GameObject ImgLocked;
    public Text TextUnlockLevel;

    PlaneShopPanel shopPanel;
    PlaneStaticData currentPlaneStaticData;

    // Use this for initialization
    void Awake () {
        EventDispatcher.AddEventListener(Texts.EventUpdateCoin, UpdatePrice);
        EventDispatcher.AddEventListener(Texts.EventUpdateDiamond, UpdatePriceDiamond);
        EventDispatcher.AddEventListener(Texts.EventUpdateDiscount, UpdateDiscount);

        EventDispatcher.AddEventListener<int>(Texts.EventNewPlaneUnlock, UpdateIcon);
    }

    void Start () {
		
	}

    /// <summary>
    /// Call after instantiation, since every listener reads currentPlaneStaticData. Both bars fill
    /// by level share: level 5 of 20 gives 0.25.
    /// </summary>
    public void Init(PlaneShopPanel planeShop, PlaneStaticData planeStaticData)
    {
        shopPanel = planeShop;
        currentPlaneStaticData = planeStaticData;

        UpdateIcon(UserData.UnlockedPlaneLevel);

        ImgSpeed.fillAmount = ImgCoins.fillAmount = Mathf.Clamp01(1f* planeStaticData.Level / StaticDatas.PlaneStaticDatas.Count);
        UpdateDiscount();
    }

    /// <summary>
    /// An item above the unlocked level is shown black and locked. Once unlocked, coins work when
    /// the coin level is reached. One level short offers the video, and two or more short needs
    /// diamonds. With a coin level of 8: unlocked 8 shows coins, 7 shows video, and 6 shows
    /// diamonds.
    /// </summary>
    private void UpdateIcon(int unlockLevel)
    {
        if (currentPlaneStaticData.UnlockLevel > unlockLevel)
        {
            BtnBuy.SetActive(false);
            BtnVideoBuy.SetActive(false);
            BtnDiamondBuy.SetActive(false);

            TextUnlockLevel.text = Texts.String_LVPoint + currentPlaneStaticData.UnlockLevel;

            ImgLocked.SetActive(true);
            ImgPlane.color = Color.black;
        }
        else
        {
            if (currentPlaneStaticData.CanBoughtByCoinLevel > unlockLevel)
            {
                BtnBuy.SetActive(false);
                if (currentPlaneStaticData.CanBoughtByCoinLevel-1 > unlockLevel)
                {
                    BtnDiamondBuy.SetActive(true);
                    BtnVideoBuy.SetActive(false);
                }
                else
                {
                    BtnDiamondBuy.SetActive(false);
                    BtnVideoBuy.SetActive(true);
                }
            }
            else
            {
                BtnBuy.SetActive(true);
                BtnDiamondBuy.SetActive(false);
                BtnVideoBuy.SetActive(false);
            }

            ImgLocked.SetActive(false);
            ImgPlane.color = Color.white;
        }

        ImgPlane.overrideSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath + currentPlaneStaticData.Id);
        TextName.text = Texts.String_LVPoint + currentPlaneStaticData.Level;

        UpdatePrice();
        UpdatePriceDiamond();
    }

    /// <summary>
    /// Price comes from UserData for this id. An unaffordable button is only faded; OnClickBuy
    /// checks coins again.
    /// </summary>
    void UpdatePrice()
    {
        double price = UserData.GetCurrentPriceById(currentPlaneStaticData.Id);

        GroupBtnBuy.alpha = UserData.CurrentCoin >= price ? 1 : 0.5f;

        TextPrice.text = MathUtils.GetSpecialUnitNumber(price);
    }

    void UpdatePriceDiamond()
    {
        double diamondprice = UserData.GetCurrentDiamondPriceById(currentPlaneStaticData.Id);

        GroupBtnDiamondBuy.alpha = UserData.CurrentDiamond >= diamondprice ? 1 : 0.5f;

        TextDiamondPrice.text = diamondprice.ToString();
    }

    void UpdateDiscount()
    {
        ImgSale.SetActive(UserData.GetDiscountRatio()>0);
        // Rounded, so a float ratio such as 0.15f reads 15% and not 15.000001%.
        TextOffRatio.text = Math.Round(UserData.GetDiscountRatio()*100, 2) + "%";
        // A new discount level lowers the price too.
        UpdatePrice();
    }

    // Update is called once per frame
    void Update () {

    }

    /// <summary>
    /// Every coin buy with a free slot adds to the shop's counter. When the item is at least
    /// BuySushiFreeUpLevel below the unlocked level and the counter reaches the interval, the
    /// counter resets and the free-upgrade event fires in place of this purchase, with no coins
    /// deducted. For example, level 3 with a gap of 2 and 5 unlocked qualifies.
    /// </summary>
    public void OnClickBuy()
    {
        double price = UserData.GetCurrentPriceById(currentPlaneStaticData.Id);
        if (UserData.CurrentCoin >= price)
        {
            ParkingPlace emptyPlace = UIManager.Instance.ParkingManager.GetRandomEmptyPlace();
            if (emptyPlace != null)
            {
                shopPanel.BuySushiTimes += 1;
                if (currentPlaneStaticData.Level + StaticDatas.BuySushiFreeUpLevel <= UserData.UnlockedPlaneLevel &&
                    shopPanel.BuySushiTimes >= StaticDatas.BuySushiFreeUpInterval)
                {
                    shopPanel.BuySushiTimes = 0;
                    UIManager.Instance.IsFreeUping = true;
                    EventDispatcher.TriggerEvent(Texts.EventBuySushiFreeUp,currentPlaneStaticData.Id, currentPlaneStaticData.Level);
                }
                else
                {
                    UIManager.Instance.CreateNewPlane(currentPlaneStaticData.Level, emptyPlace, null, true, Texts.BoxBuyPath);
                    // Records the last bought level and this id's buy count, then charges the
                    // price read before the purchase.
                    UserData.LastCreatePlaneLevel = currentPlaneStaticData.Level;
                    UserData.AddPlaneIndex(currentPlaneStaticData.Id);
                    GameDataManager.AddCoin(-price);
                }
            }
            else
            {
                // With no empty slot, the shop closes and a message explains it.
                shopPanel.OnClickBtnClose();
                EventDispatcher.TriggerEvent(Texts.EventShowTipMessage, Texts.String_NoMoreVacancy);
            }
        }
        else
        {
            EventDispatcher.TriggerEvent(Texts.EventOnCoinNotEnough);
        }

        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    /// <summary>
    /// The slot is picked before the video plays and the item is built on it in the completion
    /// callback. Nothing is charged or counted here.
    /// </summary>
    public void OnClickVideoBuy()
    {
        ParkingPlace place = UIManager.Instance.ParkingManager.GetRandomEmptyPlace();

        if (place != null)
        {
            Game.Walker.GameHelper.PlayRewardVideo( (isp) =>
            {
                UIManager.Instance.CreateNewPlane(currentPlaneStaticData.Level, place, null, true, Texts.BoxBuyPath);

            }, null,null,Texts.VideoParameterBuySushi);
        }
        else
        {
            shopPanel.OnClickBtnClose();
            EventDispatcher.TriggerEvent(Texts.EventShowTipMessage, Texts.String_NoMoreVacancy);
        }

        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    /// <summary>
    /// Diamonds are checked before slot space, so a short balance reports too few diamonds even
    /// when no slot is free. A purchase records this id's diamond buy count and deducts the price.
    /// </summary>
    public void OnClickDiamondBuy()
    {
        double diamondprice = UserData.GetCurrentDiamondPriceById(currentPlaneStaticData.Id);
        ParkingPlace emptyPlace = UIManager.Instance.ParkingManager.GetRandomEmptyPlace();

        if (UserData.CurrentDiamond >= diamondprice)
        {
            if (emptyPlace != null)
            {
                UIManager.Instance.CreateNewPlane(currentPlaneStaticData.Level, emptyPlace, null, true, Texts.BoxBuyPath);
                UserData.AddPlaneIndexDiamond(currentPlaneStaticData.Id);
                GameDataManager.AddDiamond(-diamondprice);
            }
            else
            {
                shopPanel.OnClickBtnClose();
                EventDispatcher.TriggerEvent(Texts.EventShowTipMessage, Texts.String_NoMoreVacancy);
            }
        }
        else
        {
            EventDispatcher.TriggerEvent(Texts.EventOnDiamondNotEnough);
        }

        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateCoin, UpdatePrice);
        EventDispatcher.RemoveEventListener(Texts.EventUpdateDiamond, UpdatePriceDiamond);
        EventDispatcher.RemoveEventListener(Texts.EventUpdateDiscount, UpdateDiscount);

        EventDispatcher.RemoveEventListener<int>(Texts.EventNewPlaneUnlock, UpdateIcon);
    }
}
