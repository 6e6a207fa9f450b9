using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Plane : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerClickHandler {
	public Image ImgParent;
	public Image ImgBox;
    public Image ImgPlane; 
    public CanvasGroup GroupPlane;
    public Image Item1;
    public Image Item2;
    public GameObject ImgFlying;
    public Text TextLevel;

    /// <summary>
    /// Current slot. It changes on move or swap and always matches the slot the item is parented
    /// to.
    /// </summary>
    private ParkingPlace ParkingPlace;
    public FlyPlane flyPlanePrefab;
    /// <summary>
    /// Set only while this item is flying, by StartFly.
    /// </summary>
    private FlyPlane flyPlane;

    public PlaneStaticData Info { get; set; }

    private bool isDraging;
    private RectTransform rTransform;

    private Vector3 mouseDeltaTemp = Vector3.zero;

    [HideInInspector]
    public bool IsBoxing;
    private bool isExitingBox;

    /// <summary>
    /// Handle of the automatic box-opening timer. ExitBox stops it so a manual open doesn't run
    /// twice.
    /// </summary>
    Coroutine ExitBoxTimer;

	// Use this for initialization
	void Awake () {
        rTransform = GetComponent<RectTransform>();
    }

    void Start () {
        
    }

    #region UGUI EventHandler
    /// <summary>
    /// Initialize current plane with PlaneStaticData and ParkingPlace.
    /// <para>All information of this plane is initialized herein.</para>
    /// </summary>
    public void Init(PlaneStaticData data, ParkingPlace place, bool withBox, string boxId, int index )
    {
        Info = data;
        Item1.overrideSprite = Item2.overrideSprite = ImgPlane.overrideSprite = Resources.Load<Sprite>(Texts.SushiSpriteRootPath+Info.Id);
        ParkingPlace = place;
        TextLevel.text = Info.Level.ToString();

        if(UserData.GetPlaneFlying(place.Info.Id) == true)
        {
            IsBoxing = false;

            // Staggers restored flights so they don't all leave at once. For example, index 3 with
            // a 0.02 s fixed step gives a delay of 3 × 0.02 × 9 = 0.54 s.
            StartFly(index* Time.fixedDeltaTime*9);
        }
        else
        {
            if (withBox&&!string.IsNullOrEmpty(boxId))
            {
                IsBoxing = true;
                // Turning off the grid on the slots' container stops it from rearranging slots.
                // Moving this slot last draws the box above its neighbors.
                transform.parent.parent.GetComponent<GridLayoutGroup>().enabled = false;
                transform.parent.SetAsLastSibling();

                ImgBox.overrideSprite = Resources.Load<Sprite>(boxId);

                if(UserData.IsGuideOver)
                {
                    // Once the guide is over, an unopened box opens itself after a 10-unit delay.
                    // During the guide it waits for a tap.
                    ExitBoxTimer = Timer.Schedule(this, 10, () => { ExitBox(); });
                }
            }
            else
            {
                IsBoxing = false;
            }

            ImgPlane.gameObject.SetActive(false == IsBoxing);
            ImgBox.gameObject.SetActive(IsBoxing);
        }

        // During the guide the items in slots 0 and 1 are registered so the guide can point at
        // them.
        if(UserData.IsGuideOver==false)
        {
            switch (ParkingPlace.Info.Id)
            {
                case 0:
                    GuideManager.Instance.GuideObjectDic[GuideObject.FirstSushi] = this.gameObject;
                    break;
                case 1:
                    GuideManager.Instance.GuideObjectDic[GuideObject.SecondSushi] = this.gameObject;
                    break;
            }
        }
    }

    /// <summary>
    /// When a drag is refused, isDraging stays false, so the later OnDrag and OnEndDrag calls do
    /// nothing.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if(UIManager.Instance.IsMerging == true)//Currently merging
            return;

        if (isDraging == true)//Currently draging other plane
            return;

        if (IsBoxing)//in boxing
            return;

        isDraging = true;
        // Turns off pointer hits on the dragged image while it follows the pointer. OnEndDrag
        // turns them back on.
        ImgParent.raycastTarget = false;
        transform.parent.parent.GetComponent<GridLayoutGroup>().enabled = false;
        transform.parent.SetAsLastSibling();

        // Tells every ParkingPlace which item is moving, so slots holding the same level show the
        // merge hint.
        EventDispatcher.TriggerEvent(Texts.EventOnSushiDragBegin, this);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (UIManager.Instance.IsMerging == true)//Currently merging
            return;

        if (isDraging==false)
            return;

        if (UserData.GetPlaneFlying(this.ParkingPlace.Info.Id) == true)//this plane is flying
            return;

        if (IsBoxing)//in boxing
            return;

        // Moves by the pointer's delta for this event, with z kept at 0, so the item keeps its
        // grab offset instead of snapping its center to the pointer.
        mouseDeltaTemp.x = eventData.delta.x;
        mouseDeltaTemp.y = eventData.delta.y;
        mouseDeltaTemp.z = 0;
        transform.localPosition += mouseDeltaTemp;
    }

    /// <summary>
    /// A tap recalls a flying item unless it is already returning, and removes its rate from the
    /// slot panel. A tap on a boxed item opens it.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (UserData.GetPlaneFlying(this.ParkingPlace.Info.Id) == true)//this plane is flying
        {
            if (flyPlane.returning == false)
            {
                flyPlane.Return();

                //Minus the plane's earnning from the parking panel.
                UIManager.Instance.SlotManager.StopAPlane(flyPlane.plane.GetDefaultEarningPerSecond());
            }
        }
        else if (IsBoxing)
        {
            ExitBox();
        }
    }

    /// <summary>
    /// Safe to call from both a tap and the timer: isExitingBox blocks a second start while the
    /// open animation runs. The box image changes to the item image 0.3 after the start, just after
    /// the effect at 0.25.
    /// </summary>
    private void ExitBox()
    {
        if(ExitBoxTimer!=null)
        {
            StopCoroutine(ExitBoxTimer);
            ExitBoxTimer = null;
        }

        if (IsBoxing == true && isExitingBox==false)
        {
            isExitingBox = true;

            GetComponent<Animation>().Play("OpenBox");

            Timer.Schedule(this, 0.25f, () =>
            {
                ParkingPlace.PlayOpenBoxEffect();
            });

            Timer.Schedule(this, 0.3f, () =>
            {
                isExitingBox = false;

                IsBoxing = false;

                ImgBox.gameObject.SetActive(false);
                ImgPlane.gameObject.SetActive(true);

                AudioController.Instance.SoundPlay(Texts.SoundPath_OpenBox);
            });

            if (UserData.IsGuideOver == false)
            {
                GuideManager.Instance.OnGuideEvent(GuideEvent.OpenBox);
            }
        }
    }

    /// <summary>
    /// On release, the nearest slot decides the outcome. On another slot this merges, swaps, moves
    /// or snaps back. On its own slot it may fly, be dismantled, or snap back. A release while
    /// flying recalls the item. The guide's MustFly or MustMerge step sends any other action back
    /// to the original slot.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if(UIManager.Instance.IsMerging == true)//Currently merging
        {
            // A drag begun before another item's merge goes back and takes raycasts again.
            if (isDraging)
            {
                isDraging = false;
                this.MoveToPlace();
                ImgParent.raycastTarget = true;
            }
            return;
        }

        if(isDraging==false)//Not Currently draging other plane
        {
            return;
        }

        if (IsBoxing)//in boxing
            return;

        isDraging = false;

        if (UserData.GetPlaneFlying(this.ParkingPlace.Info.Id) == false)//this plane is NOT flying
        {
            //Select a nearest place.
            ParkingPlace toPlace = UIManager.Instance.ParkingManager.GetNearestPlace(transform.position);

            if (toPlace != null && toPlace != ParkingPlace)//Normal drag to another place.
            {
                // A slot that is not empty is either unowned or holds an item. An unowned slot has
                // no item, so the release snaps back through the boxed or empty branch.
                if (toPlace.IsEmpty() == false)//to an occupied place
                {
                    Plane targetPlane = toPlace.PlaneInstance;

                    if(targetPlane != null&&targetPlane.IsBoxing == false)//be dragged to a plane place
                    {
                        if (GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustFly)
                        {
                            this.MoveToPlace(null);
                        }
                        else if (Info.Level == targetPlane.Info.Level && Info.Level < GameDataManager.PlaneStaticDataDicByLevel.Count)//Merge action
                        {
                            // A flying target is called back and its rate removed before its item
                            // is destroyed below.
                            if (UserData.GetPlaneFlying(targetPlane.ParkingPlace.Info.Id) == true && targetPlane.flyPlane.returning == false)
                            {
                                targetPlane.flyPlane.ReturnAndBeMerged();

                                //Minus the plane's earnning from the parking panel.
                                UIManager.Instance.SlotManager.StopAPlane(targetPlane.GetDefaultEarningPerSecond());
                            }

                            //Set new place for this place. 
                            transform.position = toPlace.transform.position;

                            // Blocks every other drag until the timed callback finishes the merge.
                            UIManager.Instance.IsMerging = true;

                            toPlace.ClearPlane(true);
                            ImgPlane.gameObject.SetActive(false);
                            GetComponent<Animation>().Play("Merge");

                            QuestsManager.Instance.Check(CompleteType.MergeTimes);

                            // Merging two items of the highest unlocked level raises that level by
                            // one. For example, two level 6 items with 6 unlocked set it to 7 and
                            // announce the unlock.
                            if ((Info.Level + 1) > UserData.UnlockedPlaneLevel)
                            {
                                UserData.UnlockedPlaneLevel++;
                                EventDispatcher.TriggerEvent(Texts.EventNewPlaneUnlock, UserData.UnlockedPlaneLevel);

                                AudioController.Instance.SoundPlay(Texts.SoundPath_MergeNew);
                            }
                            else
                            {
                                AudioController.Instance.SoundPlay(Texts.SoundPath_Merge);
                            }

                            // After the merge animation, a new item one level higher is built in
                            // the target slot. Then this item's own slot is cleared, which
                            // destroys this item last.
                            Timer.Schedule(this, 0.3f, () =>
                            {
                                UIManager.Instance.IsMerging = false;
                                UIManager.Instance.CreateNewPlane(Info.Level + 1, toPlace, "MergeDone");
                                toPlace.PlayMergeEffect();
                                this.ParkingPlace.ClearPlane(true);
                            });

                            if (GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustMerge)
                            {
                                GuideManager.Instance.OnGuideEvent(GuideEvent.MergeSushi);
                            }
                        }
                        else
                        {
                            if (GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustMerge||
                                GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustFly)
                            {
                                this.MoveToPlace(null);
                            }
                            else if (UserData.GetPlaneFlying(targetPlane.ParkingPlace.Info.Id) == false)//the other place is NOT flying
                            {
                                // The order matters. The target first moves into this item's old
                                // slot, which clears toPlace. Only then does this item bind to
                                // toPlace, so that clear doesn't remove the new binding.
                                ParkingPlace formerPlace = this.ParkingPlace;

                                //KEY: cannot exchange planes in the guide step.
                                targetPlane.MoveToPlace(formerPlace);
                                this.ParkingPlace = toPlace;

                                ParkingPlace.BindPlane(this);
                                transform.SetParent(toPlace.transform);
                                transform.localPosition = Vector3.zero;

                                AudioController.Instance.SoundPlay(Texts.SoundPath_Swap);
                            }
                            else//the other place is Flying
                            {
                                this.MoveToPlace();
                            }
                        }
                    }
                    else//be dragged to a boxing plane
                    {
                        this.MoveToPlace();
                    }
                }
                else
                {
                    if (GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustMerge ||
                        GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustFly)
                    {
                        this.MoveToPlace(null);
                    }
                    else
                    {
                        this.MoveToPlace(toPlace);
                    }
                }
            }
            else//My Place
            {
                if (GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustMerge)
                {
                    this.MoveToPlace(null);
                }
                //limit the flying assignment
                else if(UIManager.Instance.SlotManager.IsFull() == false 
                    && MathUtils.CheckRectTransformOverlap(rTransform, UIManager.Instance.SlotManager.RTransform))
                {
                    StartFly();

                    if (GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustFly)
                    {
                        GuideManager.Instance.OnGuideEvent(GuideEvent.FlySushi);
                    }
                }
                //limit the dismantling assignment
                else if(Vector2.Distance(transform.position, UIManager.Instance.MainPanel.PlaneRecoverer.transform.position)<2)
                {
                    if (GuideManager.Instance.CurrentSpecialAction == GuideSpecialAction.MustFly)
                    {
                        this.MoveToPlace(null);
                    }
                    else
                    {
                        DismantlePlane();
                    }
                }
                else
                {
                    transform.localPosition = Vector3.zero;
                }
            }
        }
        else//this plane is flying
        {
            //press to return
            if (flyPlane.returning == false)
            {
                flyPlane.Return();

                //Minus the plane's earnning from the parking panel.
                UIManager.Instance.SlotManager.StopAPlane(flyPlane.plane.GetDefaultEarningPerSecond());
            }
        }

        // Clears the merge hint on every slot.
        EventDispatcher.TriggerEvent(Texts.EventOnSushiDragEnd);

        // Raycasts come back here, or in the merging branch above; an early return after
        // isDraging is cleared would leave the item ignoring the pointer.
        ImgParent.raycastTarget = true;
    }
    #endregion

    /// <summary>
    /// The flying flag is saved under the slot's id, not the item's, so Init restores the flight
    /// even after the item is rebuilt. The item stays in its slot, dimmed, while a FlyPlane copy
    /// travels, and its rate is added to the slot panel's running total.
    /// </summary>
    public void StartFly(float delay = 0)
    {
        //flying
        UserData.UpdatePlaneFlying(ParkingPlace.Info.Id, true);

        flyPlane = SpawnAPlane();
        flyPlane.FlyARound(delay);

        transform.position = ParkingPlace.transform.position;
        GroupPlane.alpha = 0.6f;
        ImgFlying.SetActive(true);

        //Add the plane's earnning to show in the parking panel. 
        UIManager.Instance.SlotManager.RunAPlane(flyPlane.plane.GetDefaultEarningPerSecond());

        AudioController.Instance.SoundPlay(Texts.SoundPath_Fly);
    }

    FlyPlane SpawnAPlane()
    {
        // The new FlyPlane starts at the first path point and gets its link back to this item
        // before Init.
        FlyPlane flyPlane = Instantiate<FlyPlane>(flyPlanePrefab, Vector3.zero, Quaternion.identity, UIManager.Instance.FlyPlanePanel);
        flyPlane.transform.localScale = Vector3.one;
        flyPlane.transform.position = RunPathManager.Instance.pointPositions[0];
        flyPlane.plane = this;
        flyPlane.Init();
        return flyPlane;
    }

    /// <summary>
    /// With a slot given, the old slot is detached without destroying this item, and the new slot
    /// adopts it and becomes its parent. Without one, the item only slides back. Either way the
    /// move takes 0.1 s.
    /// </summary>
    public void MoveToPlace(ParkingPlace newPlace = null)
    {
        if (newPlace != null)
        {
            ParkingPlace.ClearPlane(false);

            ParkingPlace = newPlace;
            ParkingPlace.BindPlane(this);
            transform.SetParent(ParkingPlace.transform);

            LeanTween.move(this.gameObject, ParkingPlace.transform.position, 0.1f);
        }
        else
        {
           LeanTween.move(this.gameObject, ParkingPlace.transform.position, 0.1f);
        }
    }

    void DismantlePlane()
    {
        ParkingPlace.ClearPlane(true);
    }

    /// <summary>
    /// The rate shown while flying, for example 120 earnings over a 4-unit round gives 30.
    /// </summary>
    public double GetDefaultEarningPerSecond()
    {
        return Info.DefaultEarnings / Info.OneRoundDuration;
    }

    /// <summary>
    /// Called when the FlyPlane gets back. It undoes the dimming and clears the saved flying flag
    /// so the item can be dragged again.
    /// </summary>
    public void OnCompleteReturn()
    {
        GroupPlane.alpha = 1;
        ImgFlying.SetActive(false);

        UserData.UpdatePlaneFlying(ParkingPlace.Info.Id, false);
    }

    /// <summary>
    /// The payout is base earnings times the bar counter ratio, for example 100 × 1.5 = 150 coins,
    /// shown then added.
    /// </summary>
    public void FinishRound()
    {
        double reward = Info.DefaultEarnings * UserData.GetBarCounterRatio();

        EventDispatcher.TriggerEvent(Texts.EventShowGoalCoin, reward);
        GameDataManager.AddCoin(reward);

        AudioController.Instance.SoundPlay(Texts.SoundPath_Goal);

        if(UserData.IsGuideOver==false)
        {
            GuideManager.Instance.OnGuideEvent(GuideEvent.FinishRound);
        }
    }

    // Update is called once per frame
    void Update () {
    }
}
