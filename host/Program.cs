/*
 * Drives the built scene from typed commands. Main steps one frame, then reads lines and hands
 * each one to Run. Run prints the state for show, flips focus or ad availability, or passes
 * anything else to Act, then steps a frame and prints ok. Clicks, taps and drags go to the
 * tutorial overlay when one is up, or else to their target, once Clickables or Piece confirms a
 * player could reach it. Report runs after every line and prints only what is new: rewarded
 * videos, sounds and logged exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host example: loads the Main scene, runs the engine stand-in's frames and turns a player's
/// typed commands (one a line on standard input) into the engine's input events. Each command is
/// answered on standard output after one frame has run.
/// </summary>
public class Program
{
    private readonly MainScene scene;
    /// <summary>
    /// Rewarded videos noted by the event handler since the last Report, which prints them and then
    /// clears the list.
    /// </summary>
    private readonly List<string> videos = new List<string>();
    /// <summary>
    /// Sounds and errors already printed, so that Report prints only the entries added after them.
    /// </summary>
    private int soundsSeen;
    private int errorsSeen;

    public static void Main(string[] args)
    {
        // Invariant culture makes wait's float.TryParse read '.' decimals and makes every printed
        // number look the same on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // An optional seed. int.Parse throws on a non-integer value before the scene is built.
        string seed = Environment.GetEnvironmentVariable("GAME_SEED");
        if (seed != null)
        {
            UnityEngine.Random.InitState(int.Parse(seed));
        }
        var program = new Program(MainScene.Build());
        // One frame runs before the first Report, so anything startup produced is printed before
        // ready.
        EngineLoop.Step();
        program.Report();
        Console.WriteLine("ready");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped with no echo and no frame.
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            if (line == "quit")
            {
                // Focus is dropped before the last Report, so anything the game does on losing
                // focus is printed before bye.
                EngineLoop.SetApplicationFocus(false);
                program.Report();
                Console.WriteLine("bye");
                return;
            }
            // A command that throws prints no ok and runs no frame; the exception is printed by
            // the Report that follows.
            try
            {
                program.Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // As Unity's event system would, the exception is logged and the game goes on.
                EngineLoop.Errors.Add(e);
            }
            program.Report();
        }
    }

    private Program(MainScene scene)
    {
        this.scene = scene;
        // Records the placement name and whether the loading mask was showing at the moment of the
        // reward.
        IronSourceEvents.onRewardedVideoAdRewardedEvent += placement =>
        {
            videos.Add(placement.getPlacementName() + (scene.UI.LoadingMask.activeSelf ? " (loading mask on)" : " (no loading mask)"));
        };
    }

    private void Run(string[] words)
    {
        // The key is the first word plus the second, if there is one. So "focus on" matches, while
        // "show now" falls through to Act and is rejected as unknown.
        switch (words[0] + (words.Length > 1 ? " " + words[1] : ""))
        {
            case "show":
                // show prints the state only: no frame is stepped and no ok is printed.
                Console.Write(Show());
                return;
            case "focus off":
            case "focus on":
                EngineLoop.SetApplicationFocus(words[1] == "on");
                break;
            case "ads off":
            case "ads on":
                IronSource.RewardedVideoAvailable = words[1] == "on";
                break;
            default:
                // A false result from Act means nothing was done, so no frame runs and no ok is
                // printed.
                if (!Act(words))
                {
                    return;
                }
                break;
        }
        EngineLoop.Step();
        Console.WriteLine("ok");
    }

    /// <summary>The commands that take arguments; false (with the error said) when nothing was done.</summary>
    private bool Act(string[] words)
    {
        float number;
        switch (words[0])
        {
            // A case whose when-guard fails falls through to the unknown-command error. One fixed
            // time step is taken off the requested seconds because Run steps one more frame after
            // every accepted command.
            case "wait" when words.Length == 2 && float.TryParse(words[1], out number):
                EngineLoop.Run(number - Time.fixedDeltaTime);
                return true;
            case "screen" when words.Length == 3:
                // A width or height that is not an integer throws here; Main logs it as an
                // exception.
                Screen.SetResolution(int.Parse(words[1]), int.Parse(words[2]), true);
                return true;
            case "click" when words.Length == 2:
                // The first button with that name in walk order wins. While the loading mask is up
                // the list is empty, so every click fails here.
                GameObject target = Clickables().Where(c => c.Key == words[1]).Select(c => c.Value).FirstOrDefault();
                if (target == null)
                {
                    return Fail("nothing named " + words[1] + " to click");
                }
                // While a tutorial overlay is up it receives the click instead of the button, with
                // pointerEnter still naming the target.
                IPointerClickHandler handler = (IPointerClickHandler)Overlay() ?? target.GetComponent<IPointerClickHandler>();
                handler.OnPointerClick(Pointer(target.transform.position, Vector2.zero, target));
                return true;
            case "tap" when words.Length == 2:
                // Piece has already printed the reason when it returns null.
                Plane tapped = Piece(words[1]);
                if (tapped == null)
                {
                    return false;
                }
                ((IPointerClickHandler)Overlay() ?? tapped).OnPointerClick(Pointer(tapped.transform.position, Vector2.zero, tapped.gameObject));
                return true;
            case "drag" when words.Length == 3:
                return Drag(words[1], words[2]);
        }
        return Fail("unknown command: " + string.Join(" ", words));
    }

    /// <summary>
    /// Drags the piece in place from toward slots, the bin, a point off the grid or another place
    /// id. The drag goes through the overlay when one is up, in five moves with a frame after each.
    /// </summary>
    private bool Drag(string from, string to)
    {
        Plane piece = Piece(from);
        if (piece == null)
        {
            return false;
        }
        Vector3 end;
        if (to == "slots")
        {
            end = scene.UI.SlotManager.transform.position;
        }
        else if (to == "bin")
        {
            end = scene.Bin.position;
        }
        else if (to == "away")
        {
            // Track-space (0, 450) is the centre of the rectangle the track's points enclose (x
            // -400 to 400, y 250 to 650).
            end = scene.Track.TransformPoint(new Vector3(0, 450, 0));
        }
        else
        {
            ParkingPlace place = Place(to);
            if (place == null)
            {
                return false;
            }
            end = place.transform.position;
        }
        PassEvent overlay = Overlay();
        var begin = (IBeginDragHandler)overlay ?? piece;
        var drag = (IDragHandler)overlay ?? piece;
        var stop = (IEndDragHandler)overlay ?? piece;
        Vector3 start = piece.transform.position;
        // The per-move delta is in the parent's units: a 2-unit world distance with a parent scale
        // of 0.01 gives 200 / 5 = 40 per move.
        Vector2 step = (end - start) / piece.transform.parent.lossyScale.x / 5;
        begin.OnBeginDrag(Pointer(start, Vector2.zero, piece.gameObject));
        // Each move lands on a fifth of the way, from 1/5 up to exactly the end, and a frame runs
        // after each; Run steps one more frame after the drag ends.
        for (int i = 1; i <= 5; i++)
        {
            drag.OnDrag(Pointer(Vector3.Lerp(start, end, i / 5f), step, piece.gameObject));
            EngineLoop.Step();
        }
        stop.OnEndDrag(Pointer(end, Vector2.zero, piece.gameObject));
        return true;
    }

    private static bool Fail(string message)
    {
        Console.WriteLine("error: " + message);
        return false;
    }

    private static PointerEventData Pointer(Vector3 world, Vector2 delta, GameObject enter)
    {
        // Canvas origin maps to the middle of the screen: world (0, 6.5) on a 1080 by 1920 screen
        // becomes (540, 1610). The mouse position is set too, for code that reads Input directly.
        var screen = new Vector2(world.x / MainScene.CanvasScale + Screen.width / 2f, world.y / MainScene.CanvasScale + Screen.height / 2f);
        Input.mousePosition = screen;
        return new PointerEventData(null) { position = screen, delta = delta, pointerEnter = enter };
    }

    /// <summary>The tutorial overlay that covers the screen and takes every pointer event, if one is up.</summary>
    private PassEvent Overlay()
    {
        // Null when no PassEvent sits anywhere under GuidePanel.
        return scene.UI.GuidePanel.GetComponentInChildren<PassEvent>();
    }

    private ParkingPlace Place(string id)
    {
        // Ids are compared as text, and the first matching place is returned.
        ParkingPlace place = scene.UI.ParkingManager.places.FirstOrDefault(p => p.Info.Id.ToString() == id);
        if (place == null)
        {
            Fail("no place " + id);
        }
        return place;
    }

    /// <summary>The piece in a place, if a player can reach it: no panel may cover the grid.</summary>
    private Plane Piece(string id)
    {
        ParkingPlace place = Place(id);
        if (place == null)
        {
            return null;
        }
        if (place.PlaneInstance == null)
        {
            Fail("no piece in place " + id);
            return null;
        }
        GameObject panel = TopPanel();
        // An active panel blocks the grid unless a tutorial overlay is up; in that case the
        // overlay decides what the pointer reaches.
        if (panel != null && Overlay() == null)
        {
            Fail("the grid is covered by " + panel.name);
            return null;
        }
        return place.PlaneInstance;
    }

    private GameObject TopPanel()
    {
        // The last active entry in Panels is the top one, because Panels follows build order.
        return scene.Panels.LastOrDefault(p => p.activeSelf);
    }

    /// <summary>The buttons a player can reach now, by the names show gives them.</summary>
    private List<KeyValuePair<string, GameObject>> Clickables()
    {
        var found = new List<KeyValuePair<string, GameObject>>();
        if (scene.UI.LoadingMask.activeSelf)
        {
            return found;
        }
        GameObject panel = TopPanel();
        // With no panel up, the main screen's groups are searched in this order, which also
        // decides which of two same-named buttons click finds first.
        if (panel == null)
        {
            Walk(scene.UI.MainPanel.transform, "", found, null);
            Walk(scene.TopBar.transform, "", found, null);
            Walk(scene.RightButtons.transform, "", found, null);
            Walk(scene.UFOGroup.transform, "", found, null);
            Walk(scene.UI.ParkingManager.transform, "", found, null);
            return found;
        }
        Walk(panel.transform, "", found, null);
        // The coin bar stays reachable over any panel except the message box.
        if (scene.GroupCoin.activeSelf && panel != scene.UI.MessageBoxPanel.gameObject)
        {
            Walk(scene.GroupCoin.transform, "", found, null);
        }
        return found;
    }

    /// <summary>Walks the active objects in sibling order, collecting buttons and (when given) the words a screen shows.</summary>
    private void Walk(Transform node, string prefix, List<KeyValuePair<string, GameObject>> buttons, List<string> words)
    {
        GameObject gameObject = node.gameObject;
        // Only the node's own flag is checked; ancestors are covered because the recursion never
        // goes below an inactive node.
        if (!gameObject.activeSelf)
        {
            return;
        }
        ParkingPlace place = gameObject.GetComponent<ParkingPlace>();
        if (place != null)
        {
            // Buttons inside a place take its id, so the buy button of place 3 becomes place3.buy.
            prefix = "place" + place.Info.Id + ".";
        }
        Button button = gameObject.GetComponent<Button>();
        Text text = gameObject.GetComponent<Text>();
        Image image = gameObject.GetComponent<Image>();
        if (button != null)
        {
            string label = prefix + gameObject.name.Replace("(Clone)", "");
            buttons.Add(new KeyValuePair<string, GameObject>(label, gameObject));
            CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
            string sprite = image != null && image.overrideSprite != null ? " " + image.overrideSprite.name : "";
            // A button shows as [label sprite], followed by disabled when it is not interactable
            // and dim when its CanvasGroup alpha is below 1.
            words?.Add("[" + label + sprite + (button.interactable ? "" : " disabled") + (group != null && group.alpha < 1 ? " dim" : "") + "]");
        }
        else if (text != null && text.text.Length > 0)
        {
            words?.Add(text.text.Replace("\n", " / ") + (text.color == Color.red ? " (red)" : ""));
        }
        else if (image != null && image.color == Color.black)
        {
            words?.Add("<" + gameObject.name + " black>");
        }
        else if (image != null && image.overrideSprite != null && node.parent.GetComponent<FreeUpPanel>() != null)
        {
            // Only direct children of FreeUpPanel show their sprite, with the sushi sprite root
            // stripped from its name.
            words?.Add("<" + gameObject.name + " " + image.overrideSprite.name.Replace(Texts.SushiSpriteRootPath, "") + ">");
        }
        else if (image != null && image.color == Color.yellow)
        {
            words?.Add("<" + gameObject.name + " lit>");
        }
        else if (text == null && image == null && gameObject.GetComponent<MonoBehaviour>() == null && (gameObject.name.StartsWith("Img") || gameObject.name == "owned" || gameObject.name == "locked" || gameObject.name == "Blank(Clone)"))
        {
            words?.Add("<" + gameObject.name.Replace("(Clone)", "") + ">");
        }
        // In a registered list, active children that have a script become numbered rows; the
        // counter skips other children, so rows stay 1, 2, 3 with no gaps.
        int row = 0;
        scene.Lists.TryGetValue(node, out string list);
        for (int i = 0; i < node.childCount; i++)
        {
            Transform child = node.GetChild(i);
            if (list != null && child.gameObject.activeSelf && child.GetComponent<MonoBehaviour>() != null)
            {
                row++;
                var rowWords = words == null ? null : new List<string>();
                Walk(child, list + row + ".", buttons, rowWords);
                // Each row's words are joined with " | " and start a new indented line such as "
                // quest2: …".
                words?.Add("\n    " + list + row + ": " + string.Join(" | ", rowWords));
            }
            else
            {
                Walk(child, prefix, buttons, words);
            }
        }
    }

    private string Show()
    {
        UIManager ui = scene.UI;
        var s = new StringBuilder();
        MainPanel main = ui.MainPanel;
        // Text<T> searches TopBar only, so these counts come from the always-visible bar.
        s.AppendLine("coins " + Text<CoinUpdater>(scene.TopBar).TextCoin.text + " | diamonds " + Text<DiamondUpdater>(scene.TopBar).TextDiamond.text
            + " | caps " + Text<BottleCapUpdater>(scene.TopBar).TextBottleCap.text + (ui.TopCoinTransform.localScale.x > 1.001f ? " | coin pulse" : ""));
        s.AppendLine("create " + main.ImgCreate.overrideSprite.name.Replace(Texts.SushiSpriteRootPath, "") + " price " + main.TextCreatePrice.text + (main.BtnCreateSushiGroup.alpha < 1 ? " (dim)" : "")
            + " | speed-up " + (main.TextSpeedUpTimer.gameObject.activeSelf ? main.TextSpeedUpTimer.text : "icon") + " | quests tip " + (main.QuestsTip.activeSelf ? "on" : "off"));
        s.Append("places:");
        int column = 0;
        // Places are sorted into rows from top to bottom by rounded y, then left to right by x,
        // with a new line before every fourth entry.
        foreach (Transform child in Children(ui.ParkingManager.transform).OrderBy(t => -Math.Round(t.localPosition.y)).ThenBy(t => t.localPosition.x))
        {
            ParkingPlace place = child.GetComponent<ParkingPlace>();
            s.Append(column++ % 4 == 0 ? "\n " : " |").Append(" " + place.Info.Id + ": " + Describe(place));
        }
        s.AppendLine();
        s.AppendLine("slots: " + string.Join(" ", ui.SlotManager.Slots.Select(slot => slot.GetComponent<Image>().overrideSprite.name.Replace("RunSlot/", "")))
            + " | earning " + ui.SlotManager.TextEarning.text + "/s");
        foreach (FlyPlane fly in ui.FlyPlanePanel.GetComponentsInChildren<FlyPlane>())
        {
            Vector3 p = scene.Canvas.InverseTransformPoint(fly.transform.position);
            // Positions are canvas pixels, rounded.
            s.AppendLine("running: L" + fly.plane.Info.Level + " at (" + Math.Round(p.x) + ", " + Math.Round(p.y) + ")" + (fly.returning ? " returning" : ""));
        }
        Text[] coins = ui.GoalCoinPanel.GetComponentsInChildren<Text>();
        if (coins.Length > 0)
        {
            // Each goal coin is followed by its height above the goal in canvas pixels.
            s.AppendLine("goal coins: " + string.Join(" ", coins.Select(c => c.text + " up " + Math.Round((c.transform.position.y - scene.Goal.transform.position.y) / MainScene.CanvasScale))));
        }
        var tips = new List<string>();
        if (scene.Tips.CoinTip.activeSelf)
        {
            tips.Add(scene.Tips.TextCoinTip.text);
        }
        if (scene.Tips.SpeedTip.activeSelf)
        {
            tips.Add(scene.Tips.TextSpeedTip.text);
        }
        if (scene.EarningUp.EffectGameObject.GetComponent<ParticleSystem>().isPlaying)
        {
            tips.Add("earning-up particles");
        }
        int diamonds = scene.DiamondMove.transform.childCount;
        if (diamonds > 0)
        {
            tips.Add(diamonds + " flying " + (scene.DiamondMove.GetComponentInChildren<DiamondSpawner>().Diamond.activeSelf ? "diamonds" : "coins"));
        }
        s.AppendLine("effects: " + (tips.Count > 0 ? string.Join(" | ", tips) : "none"));
        s.AppendLine("tip: " + (scene.TipMessage.TextContent.text.Length > 0 ? scene.TipMessage.TextContent.text + (scene.TipMessage.tipAnimation.isPlaying ? " (showing)" : "") : "none"));
        // The first AudioSource under AudioController is read here as music; Report reads the
        // second one for sounds.
        AudioSource[] sources = AudioController.Instance.GetComponentsInChildren<AudioSource>();
        s.AppendLine("screen " + Screen.width + "x" + Screen.height + " match " + scene.Canvas.GetComponent<CanvasScaler>().matchWidthOrHeight);
        s.AppendLine("music " + (sources[0].clip != null ? sources[0].clip.name : "none") + " volume " + sources[0].volume + " | sound effects " + (UserData.SoundOn ? "on" : "off"));
        var buttons = new List<KeyValuePair<string, GameObject>>();
        var words = new List<string>();
        Walk(scene.RightButtons.transform, "", buttons, words);
        Walk(scene.UFOGroup.transform, "", buttons, words);
        s.AppendLine("buttons: " + string.Join(" ", words));
        foreach (Button ufo in scene.UFOGroup.GetComponentsInChildren<Button>())
        {
            Vector3 p = scene.Canvas.InverseTransformPoint(ufo.transform.position);
            s.AppendLine("ufo at (" + Math.Round(p.x) + ", " + Math.Round(p.y) + ")" + (ufo.transform.localScale.x < 0 ? " returning" : ""));
        }
        // Lists each active panel plus GroupCoin when it is shown. The Replace drops the separator
        // before each list row's line break.
        foreach (GameObject panel in scene.Panels.Where(p => p.activeSelf).Concat(scene.GroupCoin.activeSelf ? new[] { scene.GroupCoin } : new GameObject[0]))
        {
            words.Clear();
            Walk(panel.transform, "", buttons, words);
            s.AppendLine("panel " + panel.name + ": " + string.Join(" | ", words).Replace("| \n", "\n"));
        }
        if (ui.LoadingMask.activeSelf)
        {
            s.AppendLine("loading mask");
        }
        PassEvent overlay = Overlay();
        if (overlay != null)
        {
            s.AppendLine("tutorial: " + overlay.name.Replace("(Clone)", "") + " (" + GuideManager.Instance.CurrentSpecialAction + ")");
        }
        return s.ToString();
    }

    private static T Text<T>(GameObject bar) where T : Component
    {
        return bar.GetComponentInChildren<T>();
    }

    private static IEnumerable<Transform> Children(Transform parent)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            yield return parent.GetChild(i);
        }
    }

    /// <summary>
    /// Describe gives locked, VIP, for sale with its cost, or empty for an owned place with no
    /// piece; otherwise L and the piece's level, with box, flying and can merge appended when they
    /// apply.
    /// </summary>
    private static string Describe(ParkingPlace place)
    {
        if (!place.Info.Owned)
        {
            // An unowned place with its buy button hidden is reported as locked, whatever its
            // cost.
            if (!place.BtnBuy.activeSelf)
            {
                return "locked";
            }
            return place.staticInfo.IsVIPExclusive ? "VIP [place" + place.Info.Id + ".buy]" : "for sale " + place.TextCost.text + (place.TextCost.color == Color.red ? " (red)" : "") + " [place" + place.Info.Id + ".buy]";
        }
        Plane piece = place.PlaneInstance;
        if (piece == null)
        {
            return "empty";
        }
        return "L" + piece.Info.Level + (piece.IsBoxing ? " box" : "") + (UserData.GetPlaneFlying(place.Info.Id) ? " flying" : "") + (place.ImgCanMerge.activeSelf ? " can merge" : "");
    }

    /// <summary>After each command: videos played, sounds heard and exceptions the game threw.</summary>
    private void Report()
    {
        foreach (string video in videos)
        {
            Console.WriteLine("video: " + video);
        }
        videos.Clear();
        // Sounds are read from the second AudioSource's OneShots; only the entries past soundsSeen
        // are printed.
        List<string> sounds = AudioController.Instance.GetComponentsInChildren<AudioSource>()[1].OneShots;
        if (sounds.Count > soundsSeen)
        {
            Console.WriteLine("sounds: " + string.Join(" ", sounds.Skip(soundsSeen)));
            soundsSeen = sounds.Count;
        }
        // Prints each exception logged since the last Report, and leaves errorsSeen at the current
        // count.
        for (; errorsSeen < EngineLoop.Errors.Count; errorsSeen++)
        {
            Console.WriteLine("exception: " + EngineLoop.Errors[errorsSeen].GetType().Name + ": " + EngineLoop.Errors[errorsSeen].Message);
        }
    }
}
