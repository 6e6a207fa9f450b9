/*
 * Shows one quest row: description, progress bar and count, reward icon and amount, and a claim
 * button that shows only once the quest is finished. It listens for the quest-update event and
 * redraws itself when the id matches its own. Claiming either turns the row into the next quest of
 * a chain, or removes it and asks the owning panel to re-lay the list; either way the reward is
 * then handed to QuestsManager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class QuestsItem : MonoBehaviour
{
    public GameObject ImgTitle;

    public Text TextTitle;
    public Text TextDesc;

    public Image ImgProgress;
    public Text TextProgress;

    public Image ImgIocn;
    public Text TextRewardCount;

    public GameObject BtnGet;

    public Sprite CoinSprite;
    public Sprite DiamondSprite;

    public QuestsDynamicInfo CurrentInfo;

    private QuestsPanel parentQuestsPanel;

    void Awake()
    {
        EventDispatcher.AddEventListener<int>(Texts.EventUpdateQuestsItem, UpdateItem);
    }

    // Use this for initialization
    void Start()
    {

    }

    public void Init(QuestsDynamicInfo info, QuestsPanel questsPanel = null)
    {
        CurrentInfo = info;

        // A null panel keeps the one set earlier, so the redraw from UpdateItem does not lose it.
        if (questsPanel != null)
        {
            parentQuestsPanel = questsPanel;
        }

        TextDesc.text = CurrentInfo.StaticData.Desc;

        // Multiplying by 1.0f forces float division: progress 3 of 10 fills 0.3 instead of 0.
        ImgProgress.fillAmount = 1.0f * CurrentInfo.Progress / CurrentInfo.StaticData.CompleteCount;
        TextProgress.text = CurrentInfo.Progress + "/" + CurrentInfo.StaticData.CompleteCount;

        switch (CurrentInfo.StaticData.RewardType)
        {
            case RewardType.Coin:
                ImgIocn.overrideSprite = CoinSprite;
                break;
            case RewardType.Diamond:
                ImgIocn.overrideSprite = DiamondSprite;
                break;
        }

        TextRewardCount.text = "X" + MathUtils.GetSpecialUnitNumber(CurrentInfo.StaticData.RewardCount);

        BtnGet.SetActive(CurrentInfo.QuestsState == QuestsState.Finished);
    }

    public void ShowTitle(bool show)
    {
        switch (CurrentInfo.StaticData.AcceptType)
        {
            default:
                TextTitle.text = Texts.String_ACHIEVEMENT;
                break;
            case AcceptType.Daily:
                TextTitle.text = Texts.String_DAILY;
                break;
        }

        ImgTitle.SetActive(show);
    }

    private void UpdateItem(int id)
    {
        if (id == CurrentInfo.Id)
        {
            Init(CurrentInfo);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnClickGet()
    {
        // Saved first because Init below replaces CurrentInfo with the next quest.
        int idTemp = CurrentInfo.Id;

        QuestsDynamicInfo nextInfo;
        // The follow-up quest of a chain is looked up by the id one above this one.
        if (!CurrentInfo.StaticData.IsOverQuests && UserData.QuestsDynamicInfoDic.TryGetValue(CurrentInfo.Id + 1, out nextInfo))
        {
            Init(nextInfo);
        }
        else
        {
            Destroy(gameObject);
            parentQuestsPanel.UpdateScroll();
        }

        QuestsManager.Instance.Reward(idTemp);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1.0f);
    }

    void OnDestroy()
    {
        // Unhooks the listener so a destroyed row is no longer called by the event.
        EventDispatcher.RemoveEventListener<int>(Texts.EventUpdateQuestsItem, UpdateItem);
    }
}
