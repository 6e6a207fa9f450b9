/*
 * Runs the screen that turns coins into bottle caps at StaticDatas.ExchangeRate. The chosen amount
 * stays between 1 and the number the player can afford. The min, max, minus and plus buttons
 * change it, and each change goes through OnChangeAmount to redraw the amount and cost and to
 * enable or disable the exchange button. While the tutorial is active, the panel hands its buttons
 * to GuideManager and reports the exchange and close actions to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExchangePanel : MonoBehaviour
{
    public Text TextExchangeRate;
    public Text TextBottleCapCount;
    public Text TextCostCoin;
    public Button BtnExchange;
    public GameObject BtnClose;
    /// <summary>
    /// The number of bottle caps to buy. It is a double because it is multiplied by the double
    /// exchange rate.
    /// </summary>
    private double amount;
    private void Awake()
    {
        // Coin changes made elsewhere redraw the cost and the button state. The amount is not
        // clamped again here, so when coins fall short the button is simply disabled.
        EventDispatcher.AddEventListener(Texts.EventUpdateCoin, OnChangeAmount);
        //如果为新手引导，控制导航箭头
        if (!UserData.IsGuideOver)
        {
            // The guide needs these button objects so it can point at them. They are registered in
            // Awake, so they are there before any guide step looks them up.
            GuideManager.Instance.GuideObjectDic[GuideObject.ExchangePanelExchangeBtn] = BtnExchange.gameObject;
            GuideManager.Instance.GuideObjectDic[GuideObject.ExchangePanelCloseBtn] = BtnClose;
        }
    }


    void Start()
    {
        TextExchangeRate.text = MathUtils.GetSpecialUnitNumber(StaticDatas.ExchangeRate);
        OnClickMin();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    #region 点击按钮

    public void OnClickMin()
    {
        amount = 1;
        OnChangeAmount();
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void OnClickMax()
    {
        amount = CalMaxAmount();
        OnChangeAmount();
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void OnClickSub()
    {
        amount--;
        amount = System.Math.Max(amount, 1);
        OnChangeAmount();
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void OnClickAdd()
    {
        amount++;
        amount= System.Math.Min(amount, CalMaxAmount());
        OnChangeAmount();
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    /// <summary>
    /// For example, 2500 coins at a rate of 1000 gives floor(2.5) = 2. The floor of 1 keeps the
    /// amount valid even when the player cannot afford one, and in that case OnChangeAmount
    /// disables the button.
    /// </summary>
    private double CalMaxAmount()
    {
        double maxAmount = System.Math.Floor(UserData.CurrentCoin / StaticDatas.ExchangeRate);
        return System.Math.Max(maxAmount, 1f);
    }

    private void OnChangeAmount()
    {
        TextBottleCapCount.text = MathUtils.GetSpecialUnitNumber(amount);
        double costCoin = amount * StaticDatas.ExchangeRate;
        TextCostCoin.text = MathUtils.GetSpecialUnitNumber(costCoin);
        BtnExchange.interactable = UserData.CurrentCoin >= costCoin;
    }

    public void OnClickExchange()
    {
        // The coins are checked again because the button state could be out of date.
        if (UserData.CurrentCoin >= amount * StaticDatas.ExchangeRate)
        {
            GameDataManager.AddCoin(amount * StaticDatas.ExchangeRate * -1);
            GameDataManager.AddBottleCap(amount);
            // After a trade, the amount resets to the new maximum the player can afford.
            OnClickMax();
        }

        //引导2：
        if (!UserData.IsGuideOver)
        {
            // Tells the guide about the exchange whether or not the trade actually happened.
            GuideManager.Instance.OnGuideEvent(GuideEvent.DoExchange);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void OnClickBtnClose()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnPanelClose, gameObject);
        //引导2：
        if (!UserData.IsGuideOver)
        {
            GuideManager.Instance.OnGuideEvent(GuideEvent.CloseExchange);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }
    #endregion

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateCoin, OnChangeAmount);
    }
}
