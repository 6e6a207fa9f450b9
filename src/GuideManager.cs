/*
 * Lazily created singleton that runs the tutorial as steps built from static data. Init makes one
 * entry per step: active if it has no predecessor, inactive otherwise. OnGuideEvent moves active
 * steps whose trigger matches into guiding, and guiding steps whose completion matches into
 * finished. Finishing a step activates its successors, defers steps triggered at once to the end
 * of the frame, and ends the whole guide if the step is final.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuideManager
{
    private static GuideManager _instance;
    public static GuideManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GuideManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Holds the special action of the step being triggered; it is reset to None whenever a step
    /// finishes.
    /// </summary>
    public GuideSpecialAction CurrentSpecialAction;

    public Dictionary<GuideObject, GameObject> GuideObjectDic = new Dictionary<GuideObject, GameObject>();
    public Dictionary<int, GuideInfo> GuideInfoDic = new Dictionary<int, GuideInfo>();

    //引导初始化
    public void Init()
    {
        for (int i = 0; i < StaticDatas.GuideStaticDatas.Count; i++)
        {
            GuideStaticData staticData = StaticDatas.GuideStaticDatas[i];
            GuideInfo info = new GuideInfo();
            info.Id = staticData.Id;
            // A PreId of zero or less means the step has no predecessor, so it starts active.
            if (staticData.PreId <= 0)
            {
                info.GuideState = GuideState.Active;
            }
            else
            {
                info.GuideState = GuideState.Deactive;
            }
            info.StaticData = staticData;
            GuideInfoDic[info.Id] = info;
        }
    }


    void Update()
    {

    }

    //处理引导事件
    public void OnGuideEvent(GuideEvent guideEvent)
    {
        foreach (KeyValuePair<int, GuideInfo> item in GuideInfoDic)
        {
            // A step triggered here is now guiding, and the else branch is skipped for it. So a
            // step can only finish on a later event, never on the event that started it.
            if (item.Value.GuideState == GuideState.Active && (item.Value.StaticData.TriggerEvent == guideEvent))
            {
                GuideInfoDic[item.Key].GuideState = GuideState.Guiding;
                TriggerGuide(item.Value);
            }
            else if (item.Value.GuideState == GuideState.Guiding && item.Value.StaticData.CompleteEvent == guideEvent)
            {
                GuideInfoDic[item.Key].GuideState = GuideState.Finished;
                FinishedGuide(item.Value);
            }
        }
    }

    //触发引导
    private void TriggerGuide(GuideInfo info)
    {

        CurrentSpecialAction = info.StaticData.SpecialAction;
        if (CurrentSpecialAction == GuideSpecialAction.GiveBox)
        {
            //给一个盒子
            var place = UIManager.Instance.ParkingManager.GetEmptyPlace();
            UIManager.Instance.CreateNewPlane(2, place, "BoxDown", true, Texts.BoxAUTOPath);
        }
        //触发引导
        UIManager.Instance.GuidePanel.TriggerGuide(info);
    }

    //结束引导
    private void FinishedGuide(GuideInfo info)
    {
        CurrentSpecialAction = GuideSpecialAction.None;
        //结束引导
        UIManager.Instance.GuidePanel.FinishedGuide(info);
        //激活下一个引导
        foreach (KeyValuePair<int, GuideInfo> item in GuideInfoDic)
        {
            if (item.Value.GuideState == GuideState.Deactive && item.Value.StaticData.PreId == info.Id)
            {
                GuideInfoDic[item.Key].GuideState = GuideState.Active;
                if (item.Value.StaticData.TriggerEvent == GuideEvent.AtOnce)
                {
                    // Deferred to the end of the frame, so the AtOnce event is raised after the
                    // current pass over the dictionary has finished.
                    GameLauncher.Instance.StartCoroutine(TriggerGuideAtOnce());
                }
            }
        }
        //结束全部引导
        if (info.StaticData.IsFinalGuide)
        {
            UserData.IsGuideOver = true;
        }
    }

    private IEnumerator TriggerGuideAtOnce()
    {
        yield return new WaitForEndOfFrame();
        OnGuideEvent(GuideEvent.AtOnce);
    }
}
