/*
 * Drives the shop panel, which holds two recycled grids: one for planes and one for other
 * upgrades. On start the plane grid is sized to the plane static data, each visible cell is filled
 * by index through a callback, and the tab opens on its first page. The other grid is built only
 * when its tab button is clicked, after the upgrade list is re-sorted from the player's unlocked
 * levels. Closing is reported through the event dispatcher rather than by hiding the panel itself.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Linq;
using System.Collections.Generic;

public class PlaneShopPanel : MonoBehaviour
{
    public int BuySushiTimes { get; set; }

    public InfinityGridLayoutGroup SushiShopGroup;
    public InfinityGridLayoutGroup OtherShopGroup;
    public TabBehaviour Tab;

    /// <summary>
    /// Display order for the other grid, rebuilt by UpdateOtherItemOrder and read by index in
    /// OtherShopUpdateChildren, so it has to be filled before that grid asks for cells.
    /// </summary>
    List<ShopOthersStaticData> otherShopDataList = new List<ShopOthersStaticData>();

    public GameObject OtherTab;

    void Awake()
    {
        // While the tutorial is running, the guide needs this tab object so it can point at it.
        if (!UserData.IsGuideOver)
        {
            GuideManager.Instance.GuideObjectDic[GuideObject.ShopPanelOtherBtn] = OtherTab;
        }
    }

    // Use this for initialization
    void Start()
    {
        InitItems();
    }

    private void InitItems()
    {
        // The index passed to SushiShopUpdateChildren runs over this count, so it maps straight
        // onto PlaneStaticDatas.
        SushiShopGroup.SetAmount(StaticDatas.PlaneStaticDatas.Count);
        SushiShopGroup.updateChildrenCallback = SushiShopUpdateChildren;

        Tab.SetCurrentTab(0);
    }

    private void SushiShopUpdateChildren(int index, Transform trans)
    {
        trans.GetComponent<PlaneShopItem>().Init(this, StaticDatas.PlaneStaticDatas[index]);
    }


    private void OtherShopUpdateChildren(int index, Transform trans)
    {
        trans.GetComponent<OtherShopItem>().Init(otherShopDataList[index], this);
    }

    /// <summary>
    /// UI要求把前面解锁的建筑排在没有解锁的建筑的前面
    /// </summary>
    public void UpdateOtherItemOrder()
    {
        // Sorts into three groups: the next level of each upgrade, then the levels already bought,
        // then the ones still locked. With UnlockedBarCounterLevel 2, bar counter level 3 goes
        // first, levels below 3 follow with the unlocked ones, and levels 4 and up go last. Types
        // other than these two are left out of the list.
        otherShopDataList.Clear();

        List<ShopOthersStaticData> haveUnlockList = new List<ShopOthersStaticData>();
        List<ShopOthersStaticData> notUnlockList = new List<ShopOthersStaticData>();

        foreach (var data in StaticDatas.ShopOthersStaticDatas)
        {
            switch (data.Type)
            {
                case ShopOthersType.BarCounter:
                    if (data.Level < UserData.UnlockedBarCounterLevel + 1)
                    {
                        haveUnlockList.Add(data);
                    }
                    else if (data.Level == UserData.UnlockedBarCounterLevel + 1)
                    {
                        otherShopDataList.Add(data);
                    }
                    else
                    {
                        notUnlockList.Add(data);
                    }
                    break;
                case ShopOthersType.Discount:
                    if (data.Level < UserData.UnlockedDiscountLevel + 1)
                    {
                        haveUnlockList.Add(data);
                    }
                    else if (data.Level == UserData.UnlockedDiscountLevel + 1)
                    {
                        otherShopDataList.Add(data);
                    }
                    else
                    {
                        notUnlockList.Add(data);
                    }
                    break;
            }
        }

        otherShopDataList.AddRange(haveUnlockList);
        otherShopDataList.AddRange(notUnlockList);
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void OnClickGuideBtnOther()
    {
        // Re-sorts before sizing the grid so the count and the callback's indices match the
        // current unlock levels.
        UpdateOtherItemOrder();

        OtherShopGroup.SetAmount(otherShopDataList.Count);
        OtherShopGroup.updateChildrenCallback = OtherShopUpdateChildren;

        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1.0f);
    }

    public void OnClickBtnClose()
    {
        EventDispatcher.TriggerEvent(Texts.EventOnPanelClose, gameObject);
        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick, 1.0f);
    }
}
