/*
 * Runs the diamond shop screen. It shows a cycle reward that unlocks after a set number of reward
 * videos, and lists one DiamondShopItem row for each diamond offer. Start fills the fixed texts,
 * draws the progress and then creates the rows under Content. Progress is redrawn whenever
 * EventOnVideoCountChange fires. This counter, UserData.CycleRewardVideoSeenCount, is separate
 * from the one the shop rows use.
 */
using UnityEngine;
using UnityEngine.UI;

public class DiamondShopPanel : MonoBehaviour
{
    public Text TextDiamond;
    public Text TextEarningTime;
    public Text TextDesc;
    public Image ImgProgress;
    public Text TextTimes;
    public Button BtnGet;
    public Transform Content;
    public DiamondShopItem ItemPrefab;

    private void Awake()
    {
        EventDispatcher.AddEventListener(Texts.EventOnVideoCountChange, OnVideoCountChange);
    }

    void Start()
    {
        TextDiamond.text = "X" + StaticDatas.CycleRewardDiamond;
        // Shows the reward's earning time in whole days. For example, 172800 seconds shows as "2
        // DAYS".
        TextEarningTime.text = (StaticDatas.CycleRewardCoinSeconds / 86400) + " DAYS" ;
        TextDesc.text = string.Format(Texts.String_CycleRewardDesc, StaticDatas.CycleRewardVideoCount);
        OnVideoCountChange();
        InitItems();
    }

    /// <summary>
    /// Creates one row per static offer, in list order. Each row is set up by its own Init.
    /// </summary>
    private void InitItems()
    {
        foreach (var item in StaticDatas.DiamondShopStaticDatas)
        {
            DiamondShopItem go = Instantiate(ItemPrefab, Vector3.zero, Quaternion.identity, Content);
            go.Init(item);
        }
    }

    void Update()
    {
        
    }

    private void OnVideoCountChange()
    {
        // Multiplying by 1f forces a float division. For example, 2 of 5 videos fills the bar to
        // 0.4.
        ImgProgress.fillAmount = 1f * UserData.CycleRewardVideoSeenCount / StaticDatas.CycleRewardVideoCount;
        TextTimes.text = UserData.CycleRewardVideoSeenCount + "/" + StaticDatas.CycleRewardVideoCount;
        BtnGet.interactable = UserData.CycleRewardVideoSeenCount >= StaticDatas.CycleRewardVideoCount;
    }

    public void OnClickGetCycleReward()
    {
        if (UserData.CycleRewardVideoSeenCount >= StaticDatas.CycleRewardVideoCount)
        {
            // Only the required count is taken away, so 7 seen with 5 required leaves 2.
            UserData.CycleRewardVideoSeenCount -= StaticDatas.CycleRewardVideoCount;
            GameDataManager.AddDiamond(StaticDatas.CycleRewardDiamond);
            // The coin part equals the reward's seconds times the player's current total earnings
            // per second. For example, 3600 seconds at 10 per second gives 36000 coins.
            GameDataManager.AddCoin(StaticDatas.CycleRewardCoinSeconds * UserData.GetTotalEarningPerSec());
            // Redraws directly rather than through the event, because this method does not raise
            // EventOnVideoCountChange.
            OnVideoCountChange();
            EventDispatcher.TriggerEvent(Texts.EventShowMessageBoxPanel, new MessageBoxParameter() { Sprite = Resources.Load<Sprite>(Texts.VIPRewardIconPath), Desc = "X" + StaticDatas.CycleRewardDiamond });
        }
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void OnClickBtnClose()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnPanelClose, gameObject);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventOnVideoCountChange, OnVideoCountChange);
    }
}
