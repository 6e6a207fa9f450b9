/*
 * Each parking slot tracks whether it is owned, buyable, VIP-only or locked, and shows that state
 * with a sprite, a cost label and a buy button. It holds at most one Plane, which it builds from
 * its saved level in Init and CreatePlane; Plane objects attach and detach themselves through
 * BindPlane and ClearPlane. Slots react to dispatcher events: buying one slot makes the next id
 * buyable, coin changes recolor the price, and a drag shows the merge hint on slots holding the
 * same level. Listeners added in Awake are removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;

public class ParkingPlace : MonoBehaviour
{
    public Image ImgPlace;
    public GameObject BtnBuy;
    public Text TextCost;
    public GameObject ImgCanMerge;

    public Plane PlanePrefab;
    public GameObject MergeEffect;
    public GameObject OpenBoxEffect;
    public GameObject UnlockEffect;

    public Plane PlaneInstance { get; set; }

    public ParkingPlaceInfo Info { get; set; }
    public ParkingPlaceStaticData staticInfo { get; set; }

    private Sprite ownedSprite;
    private Sprite lockedSprite;
    private Sprite canBuySprite;
    private Sprite VIPBuySprite;

    private bool canBuy;

    /// <summary>
    /// Sprites load once, in the fixed order owned, locked, buyable, VIP, from the shared path
    /// table.
    /// </summary>
    private void Awake()
    {
        ownedSprite = Resources.Load<Sprite>(Texts.ParkingPlaceSpritePaths[0]);
        lockedSprite = Resources.Load<Sprite>(Texts.ParkingPlaceSpritePaths[1]);
        canBuySprite = Resources.Load<Sprite>(Texts.ParkingPlaceSpritePaths[2]);
        VIPBuySprite = Resources.Load<Sprite>(Texts.ParkingPlaceSpritePaths[3]);

        EventDispatcher.AddEventListener<int>(Texts.EventOnOtherPlaceBought, OnOtherPlaceBought);
        EventDispatcher.AddEventListener(Texts.EventUpdateCoin, UpdateSprite);
        EventDispatcher.AddEventListener(Texts.EventOnBoughtVIP, UnlockVIPPlace);

        EventDispatcher.AddEventListener<Plane>(Texts.EventOnSushiDragBegin, OnOtherDragBegin);
        EventDispatcher.AddEventListener(Texts.EventOnSushiDragEnd, OnOtherDragEnd);
    }

    private void Start()
    {
        ImgCanMerge.SetActive(false);
    }

    /// <summary>
    /// Initialize ParkingPlaceInfo and UI.
    /// </summary>
    /// <param name="placeInfo">ParkingPlaceInfo of this place.</param>
    /// <param name="canBuyPlace">
    /// <para>When canBuy is True and Owned is False, show "Buy" button; When canBuy is False and Owned is False , show lock icon.</para></param>
    public void Init(ParkingPlaceInfo placeInfo, bool canBuyPlace, int index)
    {
        Info = placeInfo;
        staticInfo = StaticDatas.ParkingPlaceStaticDatas[Info.Id];
        canBuy = canBuyPlace;
        InitSprite();

        CreatePlane(Info.PlaneLevel, null, false, null, index);
    }

    /// <summary>
    /// Runs on every coin update but only redraws buyable slots, so the cost label turns white or
    /// red as the balance crosses the price.
    /// </summary>
    private void UpdateSprite()
    {
        if (canBuy)
            InitSprite();
    }

    /// <summary>
    /// VIP-exclusive slots are checked first and ignore canBuy. Other slots show the priced buy
    /// button when canBuy is set, and otherwise an owned or locked image with no button. For
    /// example, price 500 with 300 coins shows the cost in red.
    /// </summary>
    private void InitSprite()
    {
        if(staticInfo.IsVIPExclusive)
        {
            if(Info.Owned)
            {
                ImgPlace.overrideSprite = ownedSprite;
                BtnBuy.gameObject.SetActive(false);
            }
            else
            {
                ImgPlace.overrideSprite = VIPBuySprite;

                BtnBuy.gameObject.SetActive(true);
                // VIP slots are bought through the VIP panel, so no coin cost is shown.
                TextCost.gameObject.SetActive(false);
            }
        }
        else if (canBuy)
        {
            ImgPlace.overrideSprite = canBuySprite;

            TextCost.text = MathUtils.GetSpecialUnitNumber(staticInfo.Price);
            TextCost.color = UserData.CurrentCoin >= staticInfo.Price ? Color.white : Color.red;
            TextCost.gameObject.SetActive(true);
            BtnBuy.gameObject.SetActive(true);
        }
        else
        {
            BtnBuy.gameObject.SetActive(false);
            if (Info.Owned)
            {
                ImgPlace.overrideSprite = ownedSprite;
            }
            else
            {
                ImgPlace.overrideSprite = lockedSprite;
            }
        }
    }

    /// <summary>
    /// Sets the saved level first, then replaces any existing plane. A level of 0 or less leaves
    /// the slot without a new plane. The box arguments pass through to Plane.Init, which can show
    /// the plane closed in a box.
    /// </summary>
    public void CreatePlane(int level,string animName= null, bool withBox = false, string boxId=null, int index = 0 )
    {
        Info.PlaneLevel = level;
        if(PlaneInstance != null)
            Destroy(PlaneInstance.gameObject);

        if (Info.PlaneLevel > 0)
        {
            PlaneInstance = Instantiate(PlanePrefab, Vector3.zero, Quaternion.identity, transform);
            PlaneInstance.transform.localPosition = Vector3.zero;
            PlaneInstance.Init(GameDataManager.PlaneStaticDataDicByLevel[Info.PlaneLevel], this, withBox, boxId, index);
        }

        if (!string.IsNullOrEmpty(animName))
            PlaneInstance.GetComponent<Animation>().Play(animName);
    }

    /// <summary>
    /// Adopts a plane that already exists, used when a plane is dragged or swapped in, without
    /// building a new one.
    /// </summary>
    public void BindPlane(Plane plane)
    {
        PlaneInstance = plane;
        Info.PlaneLevel = plane.Info.Level;
    }

    /// <summary>
    /// Passing false only detaches, for a plane that is moving to another slot and must stay alive.
    /// </summary>
    public void ClearPlane(bool destroyPlane = false)
    {
        if(destroyPlane&&PlaneInstance != null)
            Destroy(PlaneInstance.gameObject);
        PlaneInstance = null;
        Info.PlaneLevel = 0;
    }

    /// <summary>
    /// Buying a normal slot needs coins at least equal to the price. Ownership is written to
    /// UserData, the price is deducted, and the bought event lets the slot with the next id become
    /// buyable.
    /// </summary>
    public void OnClickBuy()
    {
        if (staticInfo.IsVIPExclusive)
        {
            EventDispatcher.TriggerEvent(Texts.EventShowVIPPanel);
        }
        else if (UserData.CurrentCoin >= staticInfo.Price)
        {
            UserData.ParkingPlaceInfoDic[Info.Id].Owned = true;
            GameDataManager.AddCoin(-staticInfo.Price);
            canBuy = false;
            InitSprite();
            EventDispatcher.TriggerEvent(Texts.EventOnOtherPlaceBought, Info.Id);

            PlayGetEffect();
        }

        AudioController.Instance.SoundPlay(Texts.SoundPath_BtnClick);
    }

    public void UnlockVIPPlace()
    {
        if(staticInfo.IsVIPExclusive)
        {
            UserData.ParkingPlaceInfoDic[Info.Id].Owned = true;
            canBuy = false;

            InitSprite();
        }
    }

    /// <summary>
    /// Slots unlock in id order: buying slot 3 makes only slot 4 buyable. The buyer also gets the
    /// event, but its own id never equals its id minus one.
    /// </summary>
    private void OnOtherPlaceBought(int boughtId)
    {
        if(boughtId == Info.Id - 1)
        {
            canBuy = true;
            InitSprite();
        }
    }

    /// <summary>
    /// An unowned slot never counts as empty, so planes can't be dropped onto or created in it.
    /// </summary>
    public bool IsEmpty()
    {
        return Info.Owned == true && (Info.PlaneLevel <= 0);
    }

    /// <summary>
    /// Highlights this slot when another plane of the same level is dragged, marking a possible
    /// merge. The plane being dragged skips its own slot.
    /// </summary>
    private void OnOtherDragBegin(Plane plane)
    {
        if(plane != PlaneInstance && plane.Info.Level == Info.PlaneLevel)
        {
            ImgCanMerge.SetActive(true);
        }
    }

    private void OnOtherDragEnd()
    {
        ImgCanMerge.SetActive(false);
    }

    /// <summary>
    /// Deactivating first makes the effect re-enable even when it is already active, so it restarts
    /// on every call.
    /// </summary>
    public void PlayMergeEffect()
    {
        MergeEffect.SetActive(false);
        MergeEffect.SetActive(true);
    }

    public void PlayGetEffect()
    {
        UnlockEffect.SetActive(false);
        UnlockEffect.SetActive(true);
    }

    public void PlayOpenBoxEffect()
    {
        PlayMergeEffect();
        OpenBoxEffect.SetActive(false);
        OpenBoxEffect.SetActive(true);
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
        EventDispatcher.RemoveEventListener<int>(Texts.EventOnOtherPlaceBought, OnOtherPlaceBought);
        EventDispatcher.RemoveEventListener(Texts.EventUpdateCoin, UpdateSprite);
        EventDispatcher.RemoveEventListener(Texts.EventOnBoughtVIP, UnlockVIPPlace);

        EventDispatcher.RemoveEventListener<Plane>(Texts.EventOnSushiDragBegin, OnOtherDragBegin);
        EventDispatcher.RemoveEventListener(Texts.EventOnSushiDragEnd, OnOtherDragEnd);
    }
}
