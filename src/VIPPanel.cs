/*
 * Panel that lists VIP benefits and lets the player move toward VIP by watching reward videos.
 * Start fills six description texts from StaticDatas values and shows how many videos remain. Each
 * successful video adds to the user's VIP video count and refreshes that remainder. The panel
 * listens for the bought-VIP event from Awake until OnDestroy, so it closes itself once VIP is
 * bought.
 */
using UnityEngine;
using Game.Walker;
using UnityEngine.UI;

public class VIPPanel : MonoBehaviour
{
    public Text TextDesc1;
    public Text TextDesc2;
    public Text TextDesc3;
    public Text TextDesc4;
    public Text TextDesc5;
    public Text TextDesc6;
    public Text TextRemainTimes;

    void Awake()
    {
        // Paired with the removal in OnDestroy so a destroyed panel is not left registered for the
        // bought-VIP event.
        EventDispatcher.AddEventListener(Texts.EventOnBoughtVIP, OnClickClose);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Multiplying by 100 turns a fractional rate into a percentage, e.g. 0.5 is shown as 50.
        TextDesc1.text = string.Format(Texts.String_VIPPanelDesc1, StaticDatas.VIPMoreSpeed * 100);
        TextDesc2.text = string.Format(Texts.String_VIPPanelDesc2, StaticDatas.VIPMoreVacancy);
        TextDesc3.text = string.Format(Texts.String_VIPPanelDesc3, StaticDatas.VIPMoreCounter);
        TextDesc4.text = string.Format(Texts.String_VIPPanelDesc4, StaticDatas.VIPVideoCost);
        TextDesc5.text = string.Format(Texts.String_VIPPanelDesc5, StaticDatas.VIPDiamondAdditional);
        TextDesc6.text = string.Format(Texts.String_VIPPanelDesc6, StaticDatas.VIPOfflineEarningsRateAdditional * 100);
        UpdateTextRemainTimes();
    }

    void UpdateTextRemainTimes()
    {
        // Remaining count is cost minus videos already seen, e.g. cost 5 with 2 seen shows 3.
        TextRemainTimes.text = string.Format(Texts.String_VIPPanelRemainTimes, StaticDatas.VIPVideoCost - UserData.VIPVideoSeenCount);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnClickVideo()
    {
        // The count is only increased and the text refreshed inside the callback passed as the
        // first argument.
        GameHelper.PlayRewardVideo((isp) => {
            UserData.AddVIPVideoTimes();
            UpdateTextRemainTimes();
            AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1);
        }, null, null, Texts.VideoParameterBuyVIP);
    }

    public void OnClickClose()
    {
        // Raises the panel-close event with this panel's gameObject instead of destroying itself
        // here.
        EventDispatcher.TriggerEvent(Texts.EventOnPanelClose, gameObject);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1);
    }

    void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventOnBoughtVIP, OnClickClose);
    }
}
