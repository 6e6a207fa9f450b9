/*
 * Builds the whole Main scene in code under one inactive root, then switches the root on so every
 * component wakes with its fields already filled. Create makes the canvas and UIManager.
 * BuildTrack, BuildMain and BuildPanels then add the play area, the main screen and the
 * full-screen panels, using small helpers that make each node, label, picture and button.
 * Templates go under an inactive Assets object and are stored in the fields that take them. The
 * host reads the public fields afterwards and relies on Panels keeping build order, on Lists
 * naming row containers, and on CanvasScale to turn world positions back into canvas pixels.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The host's part of the engine: builds the Main scene from the game's real components, as the
/// engine would load it from the scene file. Every inspector field the game reads is filled with the
/// plainest objects that let its jobs run; art is blank placeholders. Positions are canvas pixels,
/// and the canvas is scaled by 0.01 into world units.
/// </summary>
public class MainScene
{
    /// <summary>
    /// World units per canvas pixel. Program divides world positions by it to get pixels back, so a
    /// node at canvas y 650 sits at world y 6.5.
    /// </summary>
    public const float CanvasScale = 0.01f;

    /// <summary>
    /// Handles on built objects that the host's commands and display look up after Build; each is
    /// set exactly once, during Create or one of the builders it calls.
    /// </summary>
    public GameObject Root;
    public Transform Canvas;
    public UIManager UI;
    public Transform Track;
    public Transform Bin;
    public GameObject GroupCoin;
    public GameObject TopBar;
    public GroupTips Tips;
    public TipMessagePanel TipMessage;
    public EarningUpEffectPanel EarningUp;
    public EasyDiamondMove DiamondMove;
    public GroupUFO UFOGroup;
    public GroupRightButtons RightButtons;
    public GoalHandler Goal;
    /// <summary>Containers of list rows, named by the prefix their rows' buttons take.</summary>
    public Dictionary<Transform, string> Lists = new Dictionary<Transform, string>();
    /// <summary>The full-screen panels, bottom to top.</summary>
    public List<GameObject> Panels = new List<GameObject>();

    /// <summary>
    /// Parent of every template made by Prefab. It is switched off at once, so templates wait in
    /// the scene without being active in the hierarchy.
    /// </summary>
    private Transform assets;

    /// <summary>
    /// Returns a scene whose Create has already run, so Root is active and every public field is
    /// set.
    /// </summary>
    public static MainScene Build()
    {
        var scene = new MainScene();
        scene.Create();
        return scene;
    }

    private void Create()
    {
        // Made before anything calls Prefab, since Prefab parents each template here.
        assets = new GameObject("Assets").transform;
        assets.gameObject.SetActive(false);

        // Root stays off while the hierarchy is built, so no component under it starts before its
        // inspector fields are set at the end of Create.
        Root = new GameObject("Main");
        Root.SetActive(false);

        // Initialize receives two templates to clone, each carrying only its own script.
        var initialize = Node("Initialize", Root.transform).AddComponent<Initialize>();
        initialize.ClonePrefabs = new[] { Prefab("GameLauncher", typeof(GameLauncher)), Prefab("AudioController", typeof(AudioController)) };

        // The canvas is 1080 by 1920 pixels at the root's origin, the same size as the scaler's
        // reference resolution; after scaling it spans 10.8 by 19.2 world units. Program's Pointer
        // relies on canvas (0, 0) being world (0, 0) when it maps it to the middle of the screen.
        GameObject canvas = Node("Canvas", Root.transform, 0, 0, 1080, 1920);
        canvas.transform.localScale = Vector3.one * CanvasScale;
        Canvas = canvas.transform;
        canvas.AddComponent<CanvasScaler>().referenceResolution = new Vector2(1080, 1920);
        canvas.AddComponent<UIScaler>();
        // UIManager comes before the builders, because they store what they make in its fields
        // (SlotManager, MainPanel, the panels and so on).
        UI = Node("UIManager", Canvas).AddComponent<UIManager>();

        BuildTrack();
        // The track's path is built in its Start, which must come before UIManager.Start puts
        // restored pieces back on it, as the project's script order has it.
        Track.SetSiblingIndex(0);
        // BuildPanels runs last, so the panels follow the main screen in sibling order and enter
        // the Panels list in the order BuildPanels makes them.
        BuildMain();
        BuildPanels();
        // Activation must stay after every field is set; moving it earlier would let components
        // wake while their references are still empty.
        Root.SetActive(true);
    }

    private void BuildTrack()
    {
        Track = Node("Track", Canvas).transform;
        var path = Track.gameObject.AddComponent<RunPathManager>();
        // Track sits at the canvas origin, so these are canvas pixels: P0 (0,650) → P1 (400,650) →
        // P2 (400,250) → P3 (-400,250) → P4 (-400,650) traces an 800 by 400 rectangle, starting at
        // the middle of its top edge.
        path.Points = new[] { Node("P0", Track, 0, 650).transform, Node("P1", Track, 400, 650).transform, Node("P2", Track, 400, 250).transform, Node("P3", Track, -400, 250).transform, Node("P4", Track, -400, 650).transform };

        // The goal sits on the last leg, so a launch from P0 pays nothing and each lap pays once.
        GameObject goal = Node("Goal", Track, -200, 650, 150, 150);
        goal.tag = "FinishGoal";
        // The trigger matches the node's 150-pixel square centred at (-200, 650), so it covers x
        // -275 to -125 on the top edge between P4 and P0.
        var goalCollider = goal.AddComponent<BoxCollider2D>();
        goalCollider.size = new Vector2(150, 150);
        goalCollider.isTrigger = true;
        Goal = goal.AddComponent<GoalHandler>();
        // Goal coin template: a bare node with one Text child. The host's show reads every Text
        // under GoalCoinPanel and prints its height above the goal.
        GameObject coin = Prefab("GoalCoin");
        Label("Text", coin.transform);
        Goal.CoinPrefab = coin;
        // Effect template with its ParticleSystem on a child node rather than on the template
        // itself.
        GameObject effect = Prefab("GoalCoinEffect");
        Node("Particles", effect.transform).AddComponent<ParticleSystem>();
        Goal.CoinEffectPrefab = effect;

        // Four run slots in a row 100 pixels above the canvas centre. Slot i sits at x = -300 +
        // 200i, giving -300, -100, 100 and 300, and the earning label sits 100 pixels above the
        // row.
        GameObject slots = Node("RunSlots", Canvas, 0, 100, 900, 150);
        UI.SlotManager = slots.AddComponent<RunSlotManager>();
        UI.SlotManager.TextEarning = Label("TextEarning", slots.transform, 0, 100);
        UI.SlotManager.Slots = new RunSlot[4];
        for (int i = 0; i < UI.SlotManager.Slots.Length; i++)
        {
            GameObject slot = Node("Slot" + i, slots.transform, -300 + i * 200, 0);
            slot.AddComponent<Image>();
            RunSlot runSlot = slot.AddComponent<RunSlot>();
            // Each slot gets eleven empty and eleven full sprites, one per level 0 through 10,
            // loaded from RunSlot/empty_N and RunSlot/full_N. The arrays must hold 11 entries to
            // reach index 10.
            runSlot.empty = new Sprite[11];
            runSlot.full = new Sprite[11];
            for (int level = 0; level <= 10; level++)
            {
                runSlot.empty[level] = Resources.Load<Sprite>("RunSlot/empty_" + level);
                runSlot.full[level] = Resources.Load<Sprite>("RunSlot/full_" + level);
            }
            UI.SlotManager.Slots[i] = runSlot;
        }

        // Layers for objects made while the game runs. The host's show lists FlyPlane copies under
        // FlyPlanePanel and coin labels under GoalCoinPanel.
        UI.FlyTrailPanel = Node("FlyTrailPanel", Canvas).transform;
        UI.FlyPlanePanel = Node("FlyPlanePanel", Canvas).transform;
        UI.GoalCoinPanel = Node("GoalCoinPanel", Canvas).transform;

        GameObject ufoPath = Node("UFOPath", Canvas);
        // Three-point UFO path across the top, from x -700 through (0, 800) to x 700. Both ends
        // lie past the canvas's half width of 540.
        ufoPath.AddComponent<UFORunPathManager>().Points = new[] { Node("U0", ufoPath.transform, -700, 760).transform, Node("U1", ufoPath.transform, 0, 800).transform, Node("U2", ufoPath.transform, 700, 760).transform };
        UFOGroup = Node("GroupUFO", Canvas).AddComponent<GroupUFO>();
        GameObject ufo = Prefab("ufo");
        ufo.AddComponent<Image>();
        // The UFO template is stored as its Button. Show prints each live copy's canvas position
        // and calls it returning when its x scale is negative.
        UFOGroup.UFOPrefab = ufo.AddComponent<Button>();
    }

    private void BuildMain()
    {
        // Main screen: a bin, five buttons in a row at y -960 (x -300, -100, 100, 300 and 450),
        // and then the parking grid.
        GameObject main = Node("MainPanel", Canvas);
        MainPanel panel = main.AddComponent<MainPanel>();
        UI.MainPanel = panel;
        // The same bin node is the panel's PlaneRecoverer and the host's Bin, which a drag to bin
        // aims at.
        panel.PlaneRecoverer = Node("bin", main.transform, 0, -940);
        Bin = panel.PlaneRecoverer.transform;
        Button create = Clickable("create", main.transform, panel.OnClickCreatePlane, -300, -960);
        // The CanvasGroup lets the create button be dimmed by alpha; show prints (dim) whenever
        // its alpha is below 1.
        panel.BtnCreateSushiGroup = create.gameObject.AddComponent<CanvasGroup>();
        panel.ImgCreate = Picture("ImgCreate", create.transform);
        panel.TextCreatePrice = Label("TextCreatePrice", create.transform);
        panel.BtnShop = Clickable("shop", main.transform, panel.OnClickPlaneShop, -100, -960).gameObject;
        Button speedUp = Clickable("speedup", main.transform, panel.OnClickSpeedUp, 100, -960);
        panel.SpeedUpIcon = Node("SpeedUpIcon", speedUp.transform);
        panel.TextSpeedUpTimer = Label("TextSpeedUpTimer", speedUp.transform);
        // The timer starts hidden, so show prints icon for speed-up until the game turns the timer
        // on.
        Hidden(panel.TextSpeedUpTimer.gameObject);
        Clickable("settings", main.transform, panel.OnClickSetting, 300, -960);
        Button quests = Clickable("quests", main.transform, panel.OnClickQuests, 450, -960);
        // Starts hidden; show reports the quests tip as on or off from this object's own active
        // flag.
        panel.QuestsTip = Hidden(Node("QuestsTip", quests.transform));

        BuildParking();

        // The always-visible coin bar. Its out parameters fill UIManager's coin and diamond icon
        // transforms, and show reads the coin icon's scale for the coin pulse.
        TopBar = CoinBar("TopBar", out UI.TopCoinTransform, out UI.TopDiamondTransform);

        // Right-hand button group at (480, 300). Its three buttons all sit at the group's origin
        // and call the group's own handlers.
        RightButtons = Node("GroupRightButtons", Canvas, 480, 300).AddComponent<GroupRightButtons>();
        RightButtons.BtnVIP = Clickable("vip", RightButtons.transform, RightButtons.OnClickVIP).gameObject;
        Clickable("wheel", RightButtons.transform, RightButtons.OnClickSpinWheel);
        Clickable("boosts", RightButtons.transform, RightButtons.OnClickBoostsShop);

        // Two tips, each a node with a label child. Show lists the text of whichever tip nodes are
        // active.
        Tips = Node("GroupTips", Canvas, 0, 780).AddComponent<GroupTips>();
        Tips.CoinTip = Node("CoinTip", Tips.transform);
        Tips.TextCoinTip = Label("TextCoinTip", Tips.CoinTip.transform);
        Tips.SpeedTip = Node("SpeedTip", Tips.transform);
        Tips.TextSpeedTip = Label("TextSpeedTip", Tips.SpeedTip.transform);

        EarningUp = Node("EarningUpEffectPanel", Canvas).AddComponent<EarningUpEffectPanel>();
        // The effect node starts hidden and carries its own ParticleSystem; show reports
        // earning-up particles only while that system is playing.
        EarningUp.EffectGameObject = Hidden(Node("Effect", EarningUp.transform));
        EarningUp.EffectGameObject.AddComponent<ParticleSystem>();

        DiamondMove = Node("EasyDiamondMove", Canvas).AddComponent<EasyDiamondMove>();
        // Spawner template holding one Diamond and one Coin picture. Show counts EasyDiamondMove's
        // children and names them by whether the first spawner's Diamond is active.
        GameObject spawner = Prefab("DiamondSpawner", typeof(DiamondSpawner));
        spawner.GetComponent<DiamondSpawner>().Diamond = Picture("Diamond", spawner.transform).gameObject;
        spawner.GetComponent<DiamondSpawner>().Coin = Picture("Coin", spawner.transform).gameObject;
        DiamondMove.DiamondSpawnerPrefab = spawner;
    }

    private void BuildParking()
    {
        // Parking area 100 pixels below centre. The templates chain through fields: PlacePrefab is
        // a ParkingPlace, whose PlanePrefab is a Plane, whose flyPlanePrefab is a FlyPlane, whose
        // TrailPrefab is the Trail's TrailRenderer.
        GameObject parking = Node("ParkingManager", Canvas, 0, -100);
        ParkingManager manager = parking.AddComponent<ParkingManager>();
        UI.ParkingManager = manager;
        manager.Grid = parking.AddComponent<GridLayoutGroup>();
        // Cells are 220 square with 20 pixels between them, four to a row, matching the 220-pixel
        // place template. Show also breaks its place list after every four entries.
        manager.Grid.cellSize = new Vector2(220, 220);
        manager.Grid.spacing = new Vector2(20, 20);
        manager.Grid.constraintCount = 4;
        manager.Grid.enabled = false;

        GameObject trail = Prefab("Trail");
        var trailRenderer = trail.AddComponent<TrailRenderer>();
        TrailColorHandler colors = trail.AddComponent<TrailColorHandler>();
        colors.TR = trailRenderer;
        // Thirty trail colours fading from green to red: index i gives (i/29, 1 - i/29, 0.5), so 0
        // is (0, 1, 0.5), 29 is (1, 0, 0.5) and 14 is about (0.48, 0.52, 0.5).
        colors.Colors = new Color[30];
        for (int i = 0; i < colors.Colors.Length; i++)
        {
            colors.Colors[i] = new Color(i / 29f, 1 - i / 29f, 0.5f);
        }
        ChangeSortingLayerAndOrder sorting = trail.AddComponent<ChangeSortingLayerAndOrder>();
        sorting.Layer = 1;
        sorting.Order = 5;

        GameObject fly = Prefab("FlyPlane", typeof(FlyPlane));
        FlyPlane flyPlane = fly.GetComponent<FlyPlane>();
        flyPlane.ImgFlyPlane = fly.AddComponent<Image>();
        fly.AddComponent<CircleCollider2D>().radius = 40;
        // TrailPrefab takes the TrailRenderer itself, and the colour handler and sorting component
        // sit on the same node with it.
        flyPlane.TrailPrefab = trailRenderer;

        GameObject piece = Prefab("Plane", typeof(Plane));
        Plane plane = piece.GetComponent<Plane>();
        piece.AddComponent<Animation>();
        ((RectTransform)piece.transform).sizeDelta = new Vector2(200, 200);
        plane.ImgParent = piece.AddComponent<Image>();
        plane.GroupPlane = piece.AddComponent<CanvasGroup>();
        plane.ImgBox = Picture("ImgBox", piece.transform);
        plane.ImgPlane = Picture("ImgPlane", piece.transform);
        plane.Item1 = Picture("Item1", piece.transform);
        plane.Item2 = Picture("Item2", piece.transform);
        plane.ImgFlying = Node("ImgFlying", piece.transform);
        // The flying marker starts hidden on every piece.
        plane.ImgFlying.SetActive(false);
        plane.TextLevel = Label("TextLevel", piece.transform);
        plane.flyPlanePrefab = flyPlane;

        GameObject placeObject = Prefab("ParkingPlace", typeof(ParkingPlace));
        ParkingPlace place = placeObject.GetComponent<ParkingPlace>();
        ((RectTransform)placeObject.transform).sizeDelta = new Vector2(220, 220);
        place.ImgPlace = placeObject.AddComponent<Image>();
        // Buy button with its cost label. The host's Describe treats an unowned place whose BtnBuy
        // is hidden as locked.
        Button buy = Clickable("buy", placeObject.transform, place.OnClickBuy);
        place.BtnBuy = buy.gameObject;
        place.TextCost = Label("TextCost", buy.transform);
        place.ImgCanMerge = Node("ImgCanMerge", placeObject.transform);
        // Merge, open-box and unlock effects all start hidden.
        place.MergeEffect = Hidden(Node("MergeEffect", placeObject.transform));
        place.OpenBoxEffect = Hidden(Node("OpenBoxEffect", placeObject.transform));
        place.UnlockEffect = Hidden(Node("UnlockEffect", placeObject.transform));
        place.PlanePrefab = plane;
        manager.PlacePrefab = place;
    }

    /// <summary>A bar of coin, diamond and bottle-cap counters with their buttons.</summary>
    private GameObject CoinBar(string name, out Transform coinIcon, out Transform diamondIcon)
    {
        // Used twice, for TopBar and the hidden GroupCoin. Counters sit at x -350, 0 and 350 on a
        // row 880 pixels above centre, inside the 960-pixel half height.
        GameObject bar = Node(name, Canvas, 0, 880);
        GameObject coin = Node("coin", bar.transform, -350, 0);
        coin.AddComponent<CoinUpdater>().TextCoin = Label("TextCoin", coin.transform);
        coinIcon = Picture("CoinIcon", coin.transform).transform;
        // The scale updater goes on the icon; for TopBar this is UI.TopCoinTransform, whose x
        // scale above 1.001 makes show print coin pulse.
        coinIcon.gameObject.AddComponent<CoinScaleUpdater>();

        GameObject diamond = Node("diamond", bar.transform);
        DiamondUpdater diamonds = diamond.AddComponent<DiamondUpdater>();
        diamonds.TextDiamond = Label("TextDiamond", diamond.transform);
        diamondIcon = Picture("DiamondIcon", diamond.transform).transform;
        // The diamond+ button sits 100 pixels right of the diamond counter.
        Clickable("diamond+", diamond.transform, diamonds.OnClickMoreDiamond, 100, 0);

        GameObject caps = Node("caps", bar.transform, 350, 0);
        BottleCapUpdater capUpdater = caps.AddComponent<BottleCapUpdater>();
        capUpdater.TextBottleCap = Label("TextBottleCap", caps.transform);
        // The caps node is itself the button, built by hand because its listener belongs to the
        // updater on that same node. The host's walk names it caps.
        caps.AddComponent<Image>();
        caps.AddComponent<Button>().onClick.AddListener(capUpdater.OnClickExchange);
        return bar;
    }

    private void BuildPanels()
    {
        // Each panel is appended to Panels when made, so the plane shop is lowest and
        // MessageBoxPanel highest, and the host takes the last active one as the top. Names such
        // as close, get and video repeat across panels, because the host only searches the top
        // panel.
        BuildPlaneShop();

        UI.SpeedUpPanel = Panel<SpeedUpPanel>("SpeedUpPanel");
        SpeedUpPanel speedUp = UI.SpeedUpPanel;
        speedUp.TextTimer = Label("TextTimer", speedUp.transform);
        speedUp.ImgProgress = Picture("ImgProgress", speedUp.transform);
        speedUp.TextDesc = Label("TextDesc", speedUp.transform);
        // TextPrice is the label inside the diamond button.
        speedUp.TextPrice = Label("TextPrice", Clickable("diamond", speedUp.transform, speedUp.OnClickBtnDiamondBuySpeedUp).transform);
        Clickable("video", speedUp.transform, speedUp.OnClickBtnVideoBuySpeedUp);
        Clickable("close", speedUp.transform, speedUp.OnClickBtnClose);

        UI.VIPPanel = Panel<VIPPanel>("VIPPanel");
        VIPPanel vip = UI.VIPPanel;
        vip.TextDesc1 = Label("TextDesc1", vip.transform);
        vip.TextDesc2 = Label("TextDesc2", vip.transform);
        vip.TextDesc3 = Label("TextDesc3", vip.transform);
        vip.TextDesc4 = Label("TextDesc4", vip.transform);
        vip.TextDesc5 = Label("TextDesc5", vip.transform);
        vip.TextDesc6 = Label("TextDesc6", vip.transform);
        vip.TextRemainTimes = Label("TextRemainTimes", vip.transform);
        Clickable("video", vip.transform, vip.OnClickVideo);
        Clickable("close", vip.transform, vip.OnClickClose);

        UI.ExchangePanel = Panel<ExchangePanel>("ExchangePanel");
        ExchangePanel exchange = UI.ExchangePanel;
        exchange.TextExchangeRate = Label("TextExchangeRate", exchange.transform);
        exchange.TextBottleCapCount = Label("TextBottleCapCount", exchange.transform);
        exchange.TextCostCoin = Label("TextCostCoin", exchange.transform);
        Clickable("min", exchange.transform, exchange.OnClickMin);
        Clickable("-", exchange.transform, exchange.OnClickSub);
        Clickable("+", exchange.transform, exchange.OnClickAdd);
        Clickable("max", exchange.transform, exchange.OnClickMax);
        exchange.BtnExchange = Clickable("exchange", exchange.transform, exchange.OnClickExchange);
        exchange.BtnClose = Clickable("close", exchange.transform, exchange.OnClickBtnClose).gameObject;

        UI.BoostsShopPanel = Panel<BoostsShopPanel>("BoostsShopPanel");
        BoostsShopPanel boosts = UI.BoostsShopPanel;
        // Rows under this container are numbered by the host's walk, so a row's buy button is
        // reached as boost1.buy, boost2.buy and so on.
        boosts.Content = List("boost", boosts.transform);
        GameObject boostObject = Prefab("BoostsShopItem", typeof(BoostsShopItem));
        BoostsShopItem boost = boostObject.GetComponent<BoostsShopItem>();
        boost.TextDesc1 = Label("TextDesc1", boostObject.transform);
        boost.ImgIcon = Picture("ImgIcon", boostObject.transform);
        boost.TextCoinCount = Label("TextCoinCount", boostObject.transform);
        boost.TextDesc2 = Label("TextDesc2", boostObject.transform);
        boost.BtnBuy = Clickable("buy", boostObject.transform, boost.OnClickBuy);
        // The buy button's CanvasGroup lets the row dim it; the host's walk marks a button dim
        // when its alpha is below 1.
        boost.BtnBuyCanvasGroup = boost.BtnBuy.gameObject.AddComponent<CanvasGroup>();
        boost.TextPrice = Label("TextPrice", boost.BtnBuy.transform);
        boosts.ItemPrefab = boost;
        Clickable("close", boosts.transform, boosts.OnClickBtnClose);

        UI.DiamondShopPanel = Panel<DiamondShopPanel>("DiamondShopPanel");
        DiamondShopPanel diamondShop = UI.DiamondShopPanel;
        diamondShop.TextDiamond = Label("TextDiamond", diamondShop.transform);
        diamondShop.TextEarningTime = Label("TextEarningTime", diamondShop.transform);
        diamondShop.TextDesc = Label("TextDesc", diamondShop.transform);
        diamondShop.ImgProgress = Picture("ImgProgress", diamondShop.transform);
        diamondShop.TextTimes = Label("TextTimes", diamondShop.transform);
        diamondShop.BtnGet = Clickable("cycle", diamondShop.transform, diamondShop.OnClickGetCycleReward);
        diamondShop.Content = List("diamond", diamondShop.transform);
        GameObject diamondObject = Prefab("DiamondShopItem", typeof(DiamondShopItem));
        DiamondShopItem diamondItem = diamondObject.GetComponent<DiamondShopItem>();
        diamondItem.TextDesc = Label("TextDesc", diamondObject.transform);
        diamondItem.TextDiamondCount = Label("TextDiamondCount", diamondObject.transform);
        diamondItem.ImgIcon = Picture("ImgIcon", diamondObject.transform);
        diamondItem.TextAlready = Label("TextAlready", diamondObject.transform);
        diamondItem.BtnGet = Clickable("get", diamondObject.transform, diamondItem.OnClickGet);
        diamondItem.BtnVideo = Clickable("video", diamondObject.transform, diamondItem.OnClickVideo);
        diamondShop.ItemPrefab = diamondItem;
        Clickable("close", diamondShop.transform, diamondShop.OnClickBtnClose);

        UI.QuestsPanel = Panel<QuestsPanel>("QuestsPanel");
        QuestsPanel quests = UI.QuestsPanel;
        quests.Content = List("quest", quests.transform);
        GameObject questObject = Prefab("QuestsItem", typeof(QuestsItem));
        QuestsItem quest = questObject.GetComponent<QuestsItem>();
        quest.ImgTitle = Node("ImgTitle", questObject.transform);
        quest.TextTitle = Label("TextTitle", quest.ImgTitle.transform);
        quest.TextDesc = Label("TextDesc", questObject.transform);
        quest.ImgProgress = Picture("ImgProgress", questObject.transform);
        quest.TextProgress = Label("TextProgress", questObject.transform);
        quest.ImgIocn = Picture("ImgIcon", questObject.transform);
        quest.TextRewardCount = Label("TextRewardCount", questObject.transform);
        quest.BtnGet = Clickable("get", questObject.transform, quest.OnClickGet).gameObject;
        // Reward sprites come from paths kept in Texts, so the item can show either a coin or a
        // diamond reward.
        quest.CoinSprite = Resources.Load<Sprite>(Texts.CoinMorePath);
        quest.DiamondSprite = Resources.Load<Sprite>(Texts.Diamond4Path);
        quests.ItemPrefab = quest;
        // ItemBlank is a bare template. The host shows each active Blank(Clone) as <Blank> in the
        // list.
        quests.ItemBlank = Prefab("Blank");
        Clickable("close", quests.transform, quests.OnClickClose);

        UI.SettingPanel = Panel<SettingPanel>("SettingPanel");
        SettingPanel setting = UI.SettingPanel;
        // The settings panel keeps each button's Image so it can swap between SpriteOn and
        // SpriteOff.
        setting.BtnSoundFX = Clickable("sound", setting.transform, setting.OnClickBtnSoundFX).GetComponent<Image>();
        setting.BtnMusic = Clickable("music", setting.transform, setting.OnClickBtnMusic).GetComponent<Image>();
        setting.SpriteOn = Resources.Load<Sprite>("Setting/on");
        setting.SpriteOff = Resources.Load<Sprite>("Setting/off");
        Clickable("close", setting.transform, setting.OnClickClose);

        UI.OfflineEarningPanel = Panel<OfflineEarningPanel>("OfflineEarningPanel");
        OfflineEarningPanel offline = UI.OfflineEarningPanel;
        offline.TextEarning = Label("TextEarning", offline.transform);
        Clickable("get", offline.transform, offline.OnClickBtnGet);
        Clickable("video", offline.transform, offline.OnClickBtnVideoGet);
        Clickable("close", offline.transform, offline.OnClickBtnClose);

        UI.FreeUpPanel = Panel<FreeUpPanel>("FreeUpPanel");
        FreeUpPanel freeUp = UI.FreeUpPanel;
        freeUp.ImgCurrentIcon = Picture("ImgCurrentIcon", freeUp.transform);
        freeUp.ImgTargetIcon = Picture("ImgTargetIcon", freeUp.transform);
        freeUp.GroupBottom = Node("GroupBottom", freeUp.transform);
        Clickable("get", freeUp.GroupBottom.transform, freeUp.OnClickGet);
        freeUp.GroupProgress = Node("GroupProgress", freeUp.transform);
        freeUp.ImgSpeed = Picture("ImgSpeed", freeUp.GroupProgress.transform);
        freeUp.ImgCoins = Picture("ImgCoins", freeUp.GroupProgress.transform);
        Clickable("close", freeUp.transform, freeUp.OnClickColse);

        UI.UFOBonusPanel = Panel<UFOBonusPanel>("UFOBonusPanel");
        UFOBonusPanel bonus = UI.UFOBonusPanel;
        bonus.ImgIcon = Picture("ImgIcon", bonus.transform);
        bonus.TextDesc = Label("TextDesc", bonus.transform);
        Clickable("get", bonus.transform, bonus.OnClickGet);
        Clickable("close", bonus.transform, bonus.OnClickClose);

        BuildSpinWheel();

        UI.NewUnlockPanel = Panel<NewUnlockPanel>("NewUnlockPanel");
        NewUnlockPanel unlock = UI.NewUnlockPanel;
        unlock.Left = Picture("Left", unlock.transform);
        unlock.Right = Picture("Right", unlock.transform);
        unlock.Hide = Picture("Hide", unlock.transform);
        unlock.ImgSpeed = Picture("ImgSpeed", unlock.transform);
        unlock.ImgCoins = Picture("ImgCoins", unlock.transform);
        unlock.animation = unlock.gameObject.AddComponent<Animation>();
        Clickable("close", unlock.transform, unlock.OnClickClose);

        // A second coin bar, made after most panels but kept out of Panels and hidden. The host
        // lists it with any active top panel except the message box.
        GroupCoin = CoinBar("GroupCoin", out Transform unusedCoin, out Transform unusedDiamond);
        UI.GroupCoin = Hidden(GroupCoin);

        UI.MessageBoxPanel = Panel<MessageBoxPanel>("MessageBoxPanel");
        MessageBoxPanel message = UI.MessageBoxPanel;
        message.TextTitle = Label("TextTitle", message.transform);
        message.RewardGroup = Node("RewardGroup", message.transform);
        message.ImgRewardIcon = Picture("ImgRewardIcon", message.RewardGroup.transform);
        message.TextRewardDesc = Label("TextRewardDesc", message.RewardGroup.transform);
        message.TextMessageDesc = Label("TextMessageDesc", message.transform);
        Clickable("close", message.transform, message.OnClickClose);

        // Not made through Panel, so it starts active and is never counted as covering the grid;
        // show reads its text and whether its animation is playing.
        TipMessage = Node("TipMessagePanel", Canvas, 0, 300).AddComponent<TipMessagePanel>();
        TipMessage.tipAnimation = TipMessage.gameObject.AddComponent<Animation>();
        TipMessage.TextContent = Label("TextContent", TipMessage.transform);

        // Fifteen tutorial step templates, GuideStep1 through GuideStep15, each full screen with
        // an Image and a PassEvent, registered under its Resources path. The host's Overlay finds
        // any PassEvent placed under GuidePanel.
        UI.GuidePanel = Node("GuidePanel", Canvas).AddComponent<GuidePanel>();
        for (int step = 1; step <= 15; step++)
        {
            string path = "UIAssets/UIPrefabs/Guide/GuideStep" + step;
            GameObject guide = Prefab("GuideStep" + step, typeof(PassEvent));
            ((RectTransform)guide.transform).sizeDelta = new Vector2(1080, 1920);
            guide.AddComponent<Image>();
            Resources.Register(path, guide);
        }

        // Full-screen mask, hidden and kept out of Panels. While it is active the host finds no
        // clickable buttons at all.
        UI.LoadingMask = Hidden(Node("LoadingMask", Canvas, 0, 0, 1080, 1920));
    }

    private void BuildPlaneShop()
    {
        UI.PlaneShopPanel = Panel<PlaneShopPanel>("PlaneShopPanel");
        PlaneShopPanel shop = UI.PlaneShopPanel;
        // Two pages switched by TabBehaviour: index 0 is the sushi page and 1 the other page,
        // matching the two tab buttons.
        GameObject sushiPage = Node("SushiPage", shop.transform);
        GameObject otherPage = Node("OtherPage", shop.transform);
        shop.Tab = shop.gameObject.AddComponent<TabBehaviour>();
        shop.Tab.Pages = new[] { sushiPage, otherPage };
        Clickable("tab-sushi", shop.transform, () => shop.Tab.SetCurrentTab(0));
        Button other = Clickable("tab-other", shop.transform, () => shop.Tab.SetCurrentTab(1));
        // tab-other runs its listeners in the order added: the tab switch first, then
        // OnClickGuideBtnOther.
        other.onClick.AddListener(shop.OnClickGuideBtnOther);
        shop.OtherTab = other.gameObject;
        Clickable("close", shop.transform, shop.OnClickBtnClose);

        // Each page's list container also carries an InfinityGridLayoutGroup. One Item row is
        // built live inside it rather than under Assets, so the host's walk numbers it as sushi1.
        shop.SushiShopGroup = List("sushi", sushiPage.transform).gameObject.AddComponent<InfinityGridLayoutGroup>();
        GameObject sushiObject = Node("Item", shop.SushiShopGroup.transform);
        PlaneShopItem sushi = sushiObject.AddComponent<PlaneShopItem>();
        sushi.ImgPlane = Picture("ImgPlane", sushiObject.transform);
        sushi.ImgSale = Node("ImgSale", sushiObject.transform);
        sushi.TextOffRatio = Label("TextOffRatio", sushi.ImgSale.transform);
        sushi.TextName = Label("TextName", sushiObject.transform);
        sushi.ImgSpeed = Picture("ImgSpeed", sushiObject.transform);
        sushi.ImgCoins = Picture("ImgCoins", sushiObject.transform);
        Button buy = Clickable("buy", sushiObject.transform, sushi.OnClickBuy);
        sushi.BtnBuy = buy.gameObject;
        sushi.GroupBtnBuy = buy.gameObject.AddComponent<CanvasGroup>();
        sushi.TextPrice = Label("TextPrice", buy.transform);
        sushi.BtnVideoBuy = Clickable("video", sushiObject.transform, sushi.OnClickVideoBuy).gameObject;
        Button diamond = Clickable("diamond", sushiObject.transform, sushi.OnClickDiamondBuy);
        sushi.BtnDiamondBuy = diamond.gameObject;
        sushi.GroupBtnDiamondBuy = diamond.gameObject.AddComponent<CanvasGroup>();
        sushi.TextDiamondPrice = Label("TextDiamondPrice", diamond.transform);
        sushi.ImgLocked = Node("ImgLocked", sushiObject.transform);
        sushi.TextUnlockLevel = Label("TextUnlockLevel", sushi.ImgLocked.transform);

        // Same layout for the other page, whose single live row the host numbers as other1.
        shop.OtherShopGroup = List("other", otherPage.transform).gameObject.AddComponent<InfinityGridLayoutGroup>();
        GameObject otherObject = Node("Item", shop.OtherShopGroup.transform);
        OtherShopItem otherItem = otherObject.AddComponent<OtherShopItem>();
        otherItem.ImgIcon = Picture("ImgIcon", otherObject.transform);
        otherItem.TextTitle = Label("TextTitle", otherObject.transform);
        otherItem.TextDesc = Label("TextDesc", otherObject.transform);
        Button otherBuy = Clickable("buy", otherObject.transform, otherItem.OnClickBuy);
        otherItem.BtnBuy = otherBuy.gameObject;
        otherItem.GroupBtnBuy = otherBuy.gameObject.AddComponent<CanvasGroup>();
        otherItem.TextPrice = Label("TextPrice", otherBuy.transform);
        otherItem.ImgOwned = Node("owned", otherObject.transform);
        otherItem.ImgLocked = Node("locked", otherObject.transform);
    }

    private void BuildSpinWheel()
    {
        UI.SpinWheelPanel = Panel<SpinWheel>("SpinWheelPanel");
        SpinWheel spin = UI.SpinWheelPanel;
        // Only this panel is moved off centre, 300 pixels down.
        spin.transform.localPosition = new Vector3(0, -300, 0);
        spin.Wheel = Node("Wheel", spin.transform).transform;
        // Eight slices. Types and quantities are parallel arrays read by the same index, so both
        // must keep the same length.
        RewardType[] types = { RewardType.Coin, RewardType.Diamond, RewardType.GoldenBox, RewardType.CoinRatio, RewardType.SpeedUp, RewardType.Coin, RewardType.Diamond, RewardType.GoldenBox };
        int[] quantities = { 5000, 20, 2, 0, 0, 20000, 50, 4 };
        spin.RewardItems = new RewardItem[types.Length];
        spin.SliceLabels = new Text[types.Length];
        for (int i = 0; i < types.Length; i++)
        {
            var item = new RewardItem { rewardType = types[i], rewardQuantity = quantities[i], rewardDuration = 60 };
            // Sprite paths use the enum's name, for example SpinWheel/Diamond.
            item.rewardSprite = Resources.Load<Sprite>("SpinWheel/" + types[i]);
            // CoinRatio and SpeedUp get fixed text. Any other type becomes its upper-cased name, X
            // and the quantity: slice 0 (Coin, 5000) gives COIN X5000, and slice 2 (GoldenBox, 2)
            // gives GOLDENBOX X2.
            item.rewardDesc = types[i] == RewardType.CoinRatio ? "COINS X5 60S" : types[i] == RewardType.SpeedUp ? "SPEED X2 60S" : types[i].ToString().ToUpper() + " X" + quantities[i];
            item.messageDesc = item.rewardDesc;
            spin.RewardItems[i] = item;
            // Slice i sits 45·i degrees anticlockwise from the top, 200 pixels out: slice 0 is at
            // (0, 200), slice 2 at 90° is at (-200, 0), and slice 4 is at (0, -200).
            float angle = i * 360f / types.Length * Mathf.PI / 180;
            spin.SliceLabels[i] = Label("Slice" + i, spin.Wheel, -Mathf.Sin(angle) * 200, Mathf.Cos(angle) * 200);

            // Pins sit on the rim between slices and flash as they pass the arrow.
            float pinAngle = (i + 0.5f) * 360f / types.Length * Mathf.PI / 180;
            // Pin i sits at 45·i + 22.5 degrees on a 300-pixel ring, so pin 0 lands near (-115,
            // 277).
            GameObject pin = Node("Pin" + i, spin.Wheel, -Mathf.Sin(pinAngle) * 300, Mathf.Cos(pinAngle) * 300, 30, 30);
            PointCollider point = pin.AddComponent<PointCollider>();
            point.pointSprite = pin.AddComponent<Image>();
            pin.AddComponent<CircleCollider2D>().radius = 15;
        }
        // The arrow's 120 by 60 box at (0, 320) spans y 290 to 350, so the 300-pixel pin ring
        // passes through it at the top.
        GameObject arrow = Node("Arrow", spin.transform, 0, 320, 120, 60);
        arrow.tag = Texts.TagSpinWheelArrow;
        arrow.AddComponent<BoxCollider2D>().size = new Vector2(120, 60);
        Clickable("spin", spin.transform, spin.OnClickSpin);
        Clickable("close", spin.transform, spin.OnClickClose);
    }

    private T Panel<T>(string name) where T : Component
    {
        // Every panel is full screen and starts hidden. It is appended to Panels before its
        // component is added, so Panels order is build order.
        GameObject panel = Hidden(Node(name, Canvas, 0, 0, 1080, 1920));
        Panels.Add(panel);
        return panel.AddComponent<T>();
    }

    private Transform List(string prefix, Transform parent)
    {
        Transform content = Node("Content", parent).transform;
        // Keyed by the Transform, so each container gets its own entry even though all of them are
        // named Content.
        Lists[content] = prefix;
        return content;
    }

    private GameObject Prefab(string name, params System.Type[] components)
    {
        // Components are added in the order given; with none given the template is a bare node.
        GameObject prefab = Node(name, assets);
        foreach (System.Type type in components)
        {
            prefab.AddComponent(type);
        }
        return prefab;
    }

    private static GameObject Hidden(GameObject gameObject)
    {
        // Returns the same object so a hide can wrap a create in one expression.
        gameObject.SetActive(false);
        return gameObject;
    }

    private static GameObject Node(string name, Transform parent, float x = 0, float y = 0, float width = 100, float height = 100)
    {
        // Every node gets a RectTransform. SetParent with false keeps the local values, so x and y
        // are pixels from the parent's origin, and the size defaults to 100 square.
        var gameObject = new GameObject(name, typeof(RectTransform));
        gameObject.transform.SetParent(parent, false);
        gameObject.transform.localPosition = new Vector3(x, y, 0);
        ((RectTransform)gameObject.transform).sizeDelta = new Vector2(width, height);
        return gameObject;
    }

    private static Text Label(string name, Transform parent, float x = 0, float y = 0)
    {
        return Node(name, parent, x, y).AddComponent<Text>();
    }

    private static Image Picture(string name, Transform parent)
    {
        return Node(name, parent).AddComponent<Image>();
    }

    private static Button Clickable(string name, Transform parent, UnityAction action, float x = 0, float y = 0)
    {
        GameObject gameObject = Node(name, parent, x, y);
        // The Image comes first so the button has a graphic, and the host's walk reads its sprite
        // name. At creation the action is the button's only listener.
        gameObject.AddComponent<Image>();
        Button button = gameObject.AddComponent<Button>();
        button.onClick.AddListener(action);
        return button;
    }
}
