/*
 * Lists the quests that are Doing or Finished as rows under Content, rebuilding them each time the
 * panel is enabled. After each rebuild, or when a row removes itself, a coroutine waits for the
 * end of the frame, then sets the section titles and places a blank spacer where the daily section
 * gives way to the rest.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class QuestsPanel : MonoBehaviour
{
    public Transform Content;
    public QuestsItem ItemPrefab;
    public GameObject ItemBlank; //空门位置  用以增加任务的时候的滚动条的长度

    private GameObject blank;

    // Built on every opening, so the list shows quests changed while it was closed, such as the
    // dailies reset on a new day.
    void OnEnable()
    {
        InitItems();
    }

    private void InitItems()
    {
        // Destroy takes effect only at the end of the frame, so the child count stays steady while
        // this loop runs.
        if (Content.childCount > 0)
        {
            for (int i = 0; i < Content.childCount; i++)
            {
                Destroy(Content.GetChild(i).gameObject);
            }
        }

        foreach (var item in UserData.QuestsDynamicInfoDic)
        {
            if (item.Value.QuestsState == QuestsState.Doing || item.Value.QuestsState == QuestsState.Finished)
            {
                QuestsItem tempItem = Instantiate(ItemPrefab, Vector3.zero, Quaternion.identity, Content);
                tempItem.Init(item.Value,this);
            }
        }

        UpdateScroll();
    }

    public void UpdateScroll()
    {
        StartCoroutine(DelayUpdateScroll());
    }

    IEnumerator DelayUpdateScroll()
    {
        if (blank != null)
        {
            Destroy(blank);
        }

        // Waiting lets this frame's Destroy calls complete, so the walk below sees only live quest
        // rows, not removed ones or the old blank.
        yield return new WaitForEndOfFrame();
        int changeIndex = 0;
        bool lastIsDaily = true;
        for (int i = 0; i < Content.childCount; i++)
        {
            var trans = Content.GetChild(i);
            QuestsItem item = trans.GetComponent<QuestsItem>();
            // A title goes on the first row and on the first non-daily row after a daily one. For
            // rows Daily, Daily, Achievement, Achievement, titles show on rows 0 and 2 and
            // changeIndex becomes 2.
            if (i == 0)
            {
                item.ShowTitle(true);
            }
            else
            {
                if (lastIsDaily && item.CurrentInfo.StaticData.AcceptType != AcceptType.Daily)
                {
                    item.ShowTitle(true);
                }
                else
                {
                    item.ShowTitle(false);
                }
            }

            if (lastIsDaily && item.CurrentInfo.StaticData.AcceptType != AcceptType.Daily)
            {
                changeIndex = i;
            }
            lastIsDaily = item.CurrentInfo.StaticData.AcceptType == AcceptType.Daily;
        }

        blank = Instantiate(ItemBlank, Vector3.zero, Quaternion.identity, Content);
        // The blank is added last; with changeIndex 2 it moves between the dailies and the rest,
        // while a zero index leaves it at the end.
        if (changeIndex > 0)
        {
            blank.transform.SetSiblingIndex(changeIndex);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnClickClose()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnPanelClose, gameObject);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1.0f);
    }
}
