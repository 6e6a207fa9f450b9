/*
 * Shows the player's bottle cap balance, refreshing it on Start and on each bottle-cap update
 * event. Its exchange button opens the exchange panel through an event.
 */
using UnityEngine;
using UnityEngine.UI;

public class BottleCapUpdater : MonoBehaviour
{
    public Text TextBottleCap;
    void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventUpdateBottleCap, UpdateBottleCap);
    }
    void Start()
    {
        if (!UserData.IsGuideOver)
        {
            // While the guide is unfinished, this object registers as the guide's exchange-button
            // target.
            GuideManager.Instance.GuideObjectDic[GuideObject.MainExchangeBtn] = gameObject;
        }
        UpdateBottleCap();
    }

    void UpdateBottleCap()
    {
        TextBottleCap.text = MathUtils.GetSpecialUnitNumber(UserData.CurrentBottleCap);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnClickExchange()
    {
        EventDispatcher.TriggerEvent(Texts.EventShowExchangePanel);
        if (!UserData.IsGuideOver)
        {
            // The guide is told the exchange was opened so it can advance.
            GuideManager.Instance.OnGuideEvent(GuideEvent.OpenExchange);
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventUpdateBottleCap, UpdateBottleCap);
    }
}
