/*
 * Runs a speed-up panel. Start fills in the diamond price and description, and Update redraws the
 * remaining time and a fill bar every frame. Buying through a reward video or with diamonds raises
 * the same speed-up event carrying StaticDatas.SpeedUpOnceAddTime.
 */
using Game.Walker;
using System;
using UnityEngine;
using UnityEngine.UI;

public class SpeedUpPanel : MonoBehaviour
{
    public Text TextTimer;
    public Image ImgProgress;
    public Text TextDesc;
    public Text TextPrice;

    const int gridCount = 8;

    void Start()
    {
        TextPrice.text = StaticDatas.SpeedUpCostDiamond.ToString();
        TextDesc.text = string.Format(Texts.String_SpeedUpDesc, StaticDatas.SpeedUpOnceAddTime);
    }

    void Update()
    {
        // Clamped at zero so an expired speed-up shows 00:00:00 and an empty bar instead of
        // negative time.
        float remainTime = Mathf.Max(0, (float)(UserData.SpeedUpTime - MathUtils.GetCurrentTimeSecond()));
        TimeSpan remainSpan = TimeSpan.FromSeconds(remainTime);
        TextTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", remainSpan.Hours, remainSpan.Minutes, remainSpan.Seconds);
        // The bar fills at eight purchases' worth of time; for example, 600 seconds per purchase
        // and 2400 seconds left gives 0.5.
        float progress = Mathf.Min(1, remainTime / (StaticDatas.SpeedUpOnceAddTime* gridCount));
        ImgProgress.fillAmount = progress;
    }

    public void OnClickBtnVideoBuySpeedUp()
    {
        GameHelper.PlayRewardVideo((isp) =>
        {
            EventDispatcher.TriggerEvent(Texts.EventOnSpeedUpEnter, StaticDatas.SpeedUpOnceAddTime);
            AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
        },
        null,
        null,
        Texts.VideoParameterSpeedUp);
    }

    public void OnClickBtnDiamondBuySpeedUp()
    {
        // Without enough diamonds nothing is bought, but the click sound still plays.
        if (UserData.CurrentDiamond >= StaticDatas.SpeedUpCostDiamond)
        {
            EventDispatcher.TriggerEvent(Texts.EventOnSpeedUpEnter, StaticDatas.SpeedUpOnceAddTime);
            GameDataManager.AddDiamond(StaticDatas.SpeedUpCostDiamond * -1);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void OnClickBtnClose()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnPanelClose, gameObject);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }
}
