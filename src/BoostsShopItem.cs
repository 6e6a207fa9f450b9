/*
 * Shows one boost offer that trades diamonds for an instant coin payout. The payout is the
 * player's current total earnings per second times the offer's Seconds. Init stores the offer that
 * the display, price and purchase code read. The diamond-update event keeps the price tint current
 * until the object is destroyed.
 */
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
public class BoostsShopItem : MonoBehaviour
{
    public Text TextDesc1;
    public Image ImgIcon;
    public Text TextCoinCount;
    public Text TextDesc2;

    public CanvasGroup BtnBuyCanvasGroup;
    public Button BtnBuy;
    public Text TextPrice;
    void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventUpdateDiamond, OnUpdatePrice);
    }
    void Start()
    { 
    }

    private void OnEnable()
    {
        // The payout text is recomputed on re-enable because earnings per second may have changed
        // while the item was hidden; this is skipped until Init has supplied data.
        if (currentData!=null)
        {
            TextCoinCount.text = MathUtils.GetSpecialUnitNumber(UserData.GetTotalEarningPerSec() * currentData.Seconds);
        }
    }

    private BoostsShopStaticData currentData;


    public void Init(BoostsShopStaticData data)
    {
        currentData = data;
        TextDesc1.text = currentData.Desc1;
        ImgIcon.overrideSprite = Resources.Load<Sprite>(currentData.IconPath);
        // For example, 50 per second and 600 Seconds give 30000, formatted by
        // GetSpecialUnitNumber.
        TextCoinCount.text = MathUtils.GetSpecialUnitNumber(UserData.GetTotalEarningPerSec() * currentData.Seconds);
        TextDesc2.text = currentData.Desc2;
        OnUpdatePrice();
    }

    void OnUpdatePrice()
    {
        TextPrice.text = currentData.DiamondPrice.ToString();
        // An unaffordable offer only dims the button to half opacity; it stays clickable, so
        // OnClickBuy checks the balance again.
        BtnBuyCanvasGroup.alpha = UserData.CurrentDiamond >= currentData.DiamondPrice ? 1 : 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void OnClickBuy()
    {
        // A balance equal to the price is enough, and the payout uses earnings at click time.
        if (UserData.CurrentDiamond>= currentData.DiamondPrice)
        {
            GameDataManager.AddCoin(UserData.GetTotalEarningPerSec() * currentData.Seconds);
            // The price is added as a negative amount to deduct it.
            GameDataManager.AddDiamond(currentData.DiamondPrice * -1);
        }
        else
        {
            EventDispatcher.TriggerEvent(Texts.EventOnDiamondNotEnough);
        }
        // The click sound plays whether or not the purchase succeeded.
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateDiamond, OnUpdatePrice);
    }
}
