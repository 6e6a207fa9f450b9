/*
 * Keeps the player's quest states in UserData.QuestsDynamicInfoDic and moves each quest through
 * Unaccept, Doing, Finished and Rewarded. Init has to run first: it creates missing entries,
 * resets dailies and subscribes to the new-day event. Game code reports actions through Check,
 * which advances matching quests and raises a per-quest update event; Reward pays out, shows the
 * reward box and opens quests that wait on the rewarded one. A cached flag tracks whether any
 * quest is ready to claim, and its event fires only when it changes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class QuestsManager
{
    private static QuestsManager _instance;
    public static QuestsManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new QuestsManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Last value sent with the has-finished event; it starts false, so no event fires until some
    /// quest first becomes Finished.
    /// </summary>
    private bool hasFinished = false;

    /// <summary>
    /// Only ids with no saved entry are created, so saved progress survives. Default quests start as
    /// Doing. The others wait as Unaccept until a daily reset or another quest's reward opens them.
    /// </summary>
    public void Init()
    {
        //遍历静态数据集，找到任务ID没有创建对应动态任务的，初始化一个
        for (int i = 0; i < StaticDatas.QuestsStaticDatas.Count; i++)
        {
            var tempStaticData = StaticDatas.QuestsStaticDatas[i];
            if (!UserData.QuestsDynamicInfoDic.ContainsKey(tempStaticData.Id))
            {
                QuestsDynamicInfo tempInfo = new QuestsDynamicInfo();
                tempInfo.Id = tempStaticData.Id;
                tempInfo.Progress = 0;
                tempInfo.StaticData = tempStaticData;
                if (tempStaticData.AcceptType == AcceptType.Default)
                {
                    tempInfo.QuestsState = QuestsState.Doing;
                }
                else
                {
                    tempInfo.QuestsState = QuestsState.Unaccept;
                }

                UserData.QuestsDynamicInfoDic[tempStaticData.Id] = tempInfo;
            }
        }

        //每日任务需要在启动和新的一天开始的时候初始化
        UpdateDailyQuests();
        EventDispatcher.AddEventListener(Texts.EventNewDayCome, UpdateDailyQuests);
    }

    private void UpdateDailyQuests()
    {
        // Dailies go back to Doing with zero progress only when today differs from the stored last
        // online day; the update event is raised either way.
        if (DateTime.Today != UserData.LastOnlineDay)
        {
            foreach (var item in UserData.QuestsDynamicInfoDic)
            {
                if (item.Value.StaticData.AcceptType == AcceptType.Daily)
                {
                    item.Value.QuestsState = QuestsState.Doing;
                    item.Value.Progress = 0;
                }
            }
        }
        EventDispatcher.TriggerEvent(Texts.EventUpdateDailyQuests);
    }

    /// <summary>
    /// 做任务进度判断,并立刻更新发送消息
    /// </summary>
    /// <param name="completeType">任务进度方式</param>
    /// <param name="completeParam">任务进度方式参数</param>
    /// <param name="overrideCount">有overrideCount的跳过默认累加，直接赋值</param>
    public void Check(CompleteType completeType, int completeParam = 0, int overrideCount = 0)
    {
        // Only Doing and Finished quests move; Unaccept and Rewarded ones are skipped. A Finished
        // quest still counts up but does not change state again.
        foreach (var item in UserData.QuestsDynamicInfoDic)
        {
            if (item.Value.QuestsState == QuestsState.Doing || item.Value.QuestsState == QuestsState.Finished)
            {
                //匹配CompleteType和CompleteParam
                if (item.Value.StaticData.CompleteType == completeType && item.Value.StaticData.CompleteParam == completeParam)
                {
                    //累加进度
                    if (overrideCount > 0)
                    {
                        UserData.QuestsDynamicInfoDic[item.Key].Progress = overrideCount;
                    }
                    else
                    {
                        UserData.QuestsDynamicInfoDic[item.Key].Progress++;
                    }

                    // With CompleteCount 5 and progress 4, one more call makes 5, so the quest
                    // turns Finished and the claimable flag is rechecked.
                    if (item.Value.Progress >= item.Value.StaticData.CompleteCount && item.Value.QuestsState == QuestsState.Doing)
                    {
                        UserData.QuestsDynamicInfoDic[item.Key].QuestsState = QuestsState.Finished;
                        UpdateHasFinished();
                    }

                    // Sent for every matched quest, finished or not, so its row redraws the new
                    // progress.
                    EventDispatcher.TriggerEvent(Texts.EventUpdateQuestsItem, item.Key);
                }
            }
        }
    }

    public void UpdateHasFinished()
    {
        bool hasFinishedTemp = false;
        //检查字典中有没有 任务状态为Finshed的，有的话就hasFinished
        foreach (var item in UserData.QuestsDynamicInfoDic)
        {
            if (item.Value.QuestsState == QuestsState.Finished)
            {
                hasFinishedTemp = true;
                break;
            }
        }

        if (hasFinished != hasFinishedTemp)
        {
            hasFinished = hasFinishedTemp;
            EventDispatcher.TriggerEvent(Texts.EventUpdateQuestsHasFinished, hasFinished);
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    public void Reward(int id)
    {
        var info = UserData.QuestsDynamicInfoDic[id];
        // Marked Rewarded before the flag update below, so this quest no longer counts as
        // claimable.
        UserData.QuestsDynamicInfoDic[id].QuestsState = QuestsState.Rewarded;

        Sprite rewardIcon;
        switch (info.StaticData.RewardType)
        {
            case RewardType.Coin:
                rewardIcon = Resources.Load<Sprite>(Texts.CoinMorePath);
                GameDataManager.AddCoin(info.StaticData.RewardCount);
                break;
            case RewardType.Diamond:
                rewardIcon = Resources.Load<Sprite>(Texts.Diamond4Path);
                GameDataManager.AddDiamond(info.StaticData.RewardCount);
                break;
            // An unknown reward type still shows the coin icon but grants nothing.
            default:
                rewardIcon = Resources.Load<Sprite>(Texts.CoinMorePath);
                break;
        }
        //显示奖励领取界面
        EventDispatcher.TriggerEvent(Texts.EventShowMessageBoxPanel, new MessageBoxParameter
        {
            Sprite = rewardIcon,
            Desc = "X" + info.StaticData.RewardCount
        });
        UpdateHasFinished();


        //其他的Quests不能重复逻辑写在这里
        OnOtherRewarded(id);
    }

    private void OnOtherRewarded(int id)
    {
        foreach (var item in UserData.QuestsDynamicInfoDic)
        {
            //当受领任务某一项之后， 对应的其他Quests开启
            if (item.Value.QuestsState == QuestsState.Unaccept && item.Value.StaticData.AcceptType == AcceptType.OtherComplete && item.Value.StaticData.AccpetQuestsId == id)
            {
                UserData.QuestsDynamicInfoDic[item.Key].QuestsState = QuestsState.Doing;

                if (item.Value.StaticData.CompleteType == CompleteType.GetSushiInScene)
                {
                    // Merge-counting quests get the stored merge total for their scene at once, so
                    // merges made before the quest opened still count.
                    Check(CompleteType.GetSushiInScene, item.Value.StaticData.CompleteParam, UserData.LevelMergeTimes[item.Value.StaticData.CompleteParam]);
                }
            }
        }
    }
}
