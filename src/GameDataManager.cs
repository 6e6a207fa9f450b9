/*
 * Static holder of lookup tables built from StaticDatas plus helpers over the player's saved
 * state. InitDatas fills the plane and shop tables before loading user data, and FreeUpPanel reads
 * PlaneStaticDataDicByLevel, so it must run first. The counting helpers scan
 * UserData.ParkingPlaceInfoDic, and each Add method changes a balance and then raises its update
 * event.
 */
using System.Collections.Generic;
using UnityEngine;

public static class GameDataManager
{
    public static bool NewGame;
    public static void InitDatas()
    {
        LoadStaticDatas();
        UserData.LoadUserData();
    }

    static void LoadStaticDatas()
    {
        LoadPlaneStaticDatas();
        LoadShopOthersDatas();
    }

    public static void SaveUserDatas()
    {
        UserData.SaveUserData();
    }

    public static Dictionary<string, PlaneStaticData> PlaneStaticDataDic;
    public static Dictionary<int, PlaneStaticData> PlaneStaticDataDicByLevel;

    static void LoadPlaneStaticDatas()
    {
        PlaneStaticDataDic = new Dictionary<string, PlaneStaticData>();
        PlaneStaticDataDicByLevel = new Dictionary<int, PlaneStaticData>();
        for (int i = 0; i < StaticDatas.PlaneStaticDatas.Count; i++)
        {
            var item = StaticDatas.PlaneStaticDatas[i];
            // Indexer assignment overwrites, so a duplicate id or level keeps the later entry
            // instead of throwing.
            PlaneStaticDataDic[item.Id] = item;
            PlaneStaticDataDicByLevel[item.Level] = item;
        }
    }

    public static Dictionary<int, ShopOthersStaticData> BarCounterStaticDataDicByLevel;
    public static Dictionary<int, ShopOthersStaticData> DiscountStaticDataDicByLevel;
    static void LoadShopOthersDatas()
    {
        BarCounterStaticDataDicByLevel = new Dictionary<int, ShopOthersStaticData>();
        DiscountStaticDataDicByLevel = new Dictionary<int, ShopOthersStaticData>();
        for (int i = 0; i < StaticDatas.ShopOthersStaticDatas.Count; i++)
        {
            var item = StaticDatas.ShopOthersStaticDatas[i];
            // Types other than BarCounter and Discount fall through and are not stored.
            switch (item.Type)
            {
                case ShopOthersType.BarCounter:
                    BarCounterStaticDataDicByLevel[item.Level] = item;
                    break;
                case ShopOthersType.Discount:
                    DiscountStaticDataDicByLevel[item.Level] = item;
                    break;
            }
        }
    }

    public static int GetPlaneCount()
    {
        int result = 0;
        foreach (var item in UserData.ParkingPlaceInfoDic)
        {
            // A level of 0 or less marks an empty place; e.g. levels 2, 0, 5 count as 2.
            if (item.Value.PlaneLevel > 0)
            {
                result += 1;
            }
        }

        return result;
    }

    public static List<int> GetPlaneLevelList()
    {
        List<int> list = new List<int>();
        foreach (var item in UserData.ParkingPlaceInfoDic)
        {
            if (item.Value.PlaneLevel > 0)
            {
                // Order follows the dictionary's enumeration, so callers should not rely on it.
                list.Add(item.Value.PlaneLevel);
            }
        }

        return list;
    }

    public static bool SuperGame = false;


    public static void AddCoin(double additional)
    {
        // Negative amounts subtract, as CreatePlane does with a price; the event fires after the
        // change so listeners read the new total.
        UserData.CurrentCoin += additional;
        EventDispatcher.TriggerEvent(Texts.EventUpdateCoin);
    }

    public static void AddBottleCap(double additional)
    {
        UserData.CurrentBottleCap += additional;
        EventDispatcher.TriggerEvent(Texts.EventUpdateBottleCap);
    }

    public static void AddDiamond(double additional)
    {
        UserData.CurrentDiamond += additional;
        EventDispatcher.TriggerEvent(Texts.EventUpdateDiamond);
    }
}
