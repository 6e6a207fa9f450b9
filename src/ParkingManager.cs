/*
 * Builds and orders the parking places and answers lookups for empty or nearby places. Init
 * creates one place per saved entry in UserData.ParkingPlaceInfoDic, then ReorderPlaces orders
 * them before turning the grid on. Buying VIP reorders again and unlocks the VIP-exclusive places.
 * Empty-place searches scan in creation order, not display order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ParkingManager : MonoBehaviour
{
    public ParkingPlace PlacePrefab;
    public GridLayoutGroup Grid;

    [HideInInspector]
    public List<ParkingPlace> places = new List<ParkingPlace>();

    /// <summary>
    /// Scratch list reused by GetRandomEmptyPlace so that no new list is built on each call.
    /// </summary>
    List<int> indexList = new List<int>();

    void Start()
    {
        EventDispatcher.AddEventListener(Texts.EventOnBoughtVIP, OnBoughtVIP);
    }

    public void Init()
    {
        bool lastOwned = true;
        int flyIndex = 0;
        foreach (var item in UserData.ParkingPlaceInfoDic)
        {
            ParkingPlace place = Instantiate(PlacePrefab, Vector3.zero, Quaternion.identity, transform);
            place.transform.localPosition = Vector3.zero;
            places.Add(place);
            // The second argument is true where ownership differs from the previous entry,
            // starting from owned, so the first unowned place after owned ones is flagged.
            // flyIndex counts the flying entries seen before this one.
            place.Init(item.Value, lastOwned != item.Value.Owned, flyIndex);
            lastOwned = item.Value.Owned;
            if (item.Value.Flying)
            {
                flyIndex++;
            }
        }
        ReorderPlaces();
    }
    private void OnBoughtVIP()
    {
        ReorderPlaces(true);
    }
    private void ReorderPlaces(bool unlockVIP = false)
    {
        int index = 0;
        for (int i = 0; i < places.Count; i++)
        {
            ParkingPlace place = places[i];
            //参考id排序
            place.transform.SetSiblingIndex(place.Info.Id);
            //解锁vip空位
            if (unlockVIP && place.staticInfo.IsVIPExclusive)
            {
                place.UnlockVIPPlace();
            }
            //重排vip位置
            if (place.Info.Owned)
            {
                if (place.staticInfo.IsVIPExclusive)
                {
                    // Each owned VIP place moves to the count of owned places before it in the
                    // list. For example, with owned places A then B (VIP), B is set to sibling
                    // index 1.
                    place.transform.SetSiblingIndex(index);
                    index++;
                }
                else
                {
                    index++;
                }
            }
        }
        // The grid is enabled only after ordering is done.
        Grid.enabled = true;
    }

    public ParkingPlace GetRandomEmptyPlace()
    {
        indexList.Clear();
        for (int i = 0; i < places.Count; i++)
        {
            ParkingPlace place = places[i];
            if (place.IsEmpty())
            {
                indexList.Add(i);
            }
        }
        if (indexList.Count > 0)
        {
            int index = Random.Range(0, indexList.Count);
            int placeIndex = indexList[index];
            return places[placeIndex];
        }
        else
        {
            return null;
        }
    }

    public ParkingPlace GetEmptyPlace()
    {
        for (int i = 0; i < places.Count; i++)
        {
            ParkingPlace place = places[i];
            if (place.IsEmpty())
            {
                return place;
            }
        }
        return null;
    }

    public ParkingPlace GetNearestPlace(Vector3 position)
    {
        for (int i = 0; i < places.Count; i++)
        {
            ParkingPlace place = places[i];
            // Returns the first place within 0.6 units in x and y, not the closest one; z is
            // ignored.
            if (Vector2.Distance(place.transform.position, position) < 0.6f)
            {
                return place;
            }
        }
        return null;
    }

    public int GetEmptyPlaceCount()
    {
        int count = 0;
        for (int i = 0; i < places.Count; i++)
        {
            ParkingPlace place = places[i];
            if (place.IsEmpty())
            {
                count++;
            }
        }
        return count;
    }
    // Update is called once per frame
    void Update()
    {

    }


    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener(Texts.EventOnBoughtVIP, OnBoughtVIP);
    }
}
