/*
 * Plays the grid, track and main screen through GameRun, mostly after the tutorial, and checks the
 * text of each show. Places print as index: state, so one expected fragment pins several
 * neighbouring places; the newline in 3: L1\n keeps it from matching 3: L1 box.
 */
using System.Linq;
using Xunit;

/// <summary>The grid, the track and the main screen.</summary>
public class PlayTests
{
    [Fact]
    public void TheTutorialPassesOnlyEachStepsOwnActionThenStartsBoxesAndUFOs()
    {
        // click shop and drag 0 slots are not the current step's action, so only click create
        // changes the grid, moving the tutorial from GuideStep2 to GuideStep3.
        string[] shows = GameRun.Shows(new GameRun().Play("click shop", "show", "drag 0 slots", "click create", "show"));
        Assert.Contains("0: L1 | 1: empty", shows[0]);
        Assert.Contains("tutorial: GuideStep2", shows[0]);
        Assert.Contains("0: L1 | 1: L1", shows[1]);
        Assert.Contains("tutorial: GuideStep3 (MustMerge)", shows[1]);

        // 121 s after the tutorial a box has dropped into one of the free places 1 to 3.
        string after = GameRun.LastShow(new GameRun().PlayAfterTutorial("wait 121", "show"));

        Assert.DoesNotContain("tutorial", after);
        Assert.Contains("[ufo]", after);
        Assert.Matches("[123]: L1 box", after);
    }

    [Fact]
    public void CreatingTakesThePriceAndRaisesItOrSaysWhyNot()
    {
        string output = new GameRun().PlayAfterTutorial("click create", "show", "click create", "click create", "click create", "show",
            "drag 1 bin", "wait 0.5", "click create", "drag 2 bin", "wait 0.5", "click create", "show");

        // The fourth create finds places 0 to 3 full, hence the vacancy tip; after the bins, a
        // create that can't be paid opens the VIP panel, leaving 49 coins.
        Assert.Contains("coins 676", output);
        Assert.Contains("create Sushi_01 price 172", output);
        Assert.Contains("tip: no more vacancy", output);
        Assert.Contains("panel VIPPanel", GameRun.LastShow(output));
        Assert.Contains("coins 49", GameRun.LastShow(output));
    }

    [Fact]
    public void DraggingMovesSwapsMergesRecyclesOrGoesBack()
    {
        // drag 1 3 moves to an empty place and drag 2 away goes back; the later drag 1 2 onto an
        // L2 swaps the two; drag 2 0 puts an L3 on the flying L3, making an L4 that no longer
        // flies.
        string output = new GameRun().PlayAfterTutorial("click create", "click create", "drag 1 3", "drag 2 away", "wait 0.5", "show",
            "drag 3 2", "wait 0.5", "click create", "drag 1 2", "wait 0.5", "show",
            "click create", "drag 3 2", "wait 0.5", "drag 1 2", "wait 0.5", "drag 2 0", "wait 0.5", "show", "click close", "drag 0 bin", "wait 0.5", "show");
        string[] shows = GameRun.Shows(output);

        Assert.Contains("0: L3 flying | 1: empty | 2: L1 | 3: L1", shows[0]);
        Assert.Contains("0: L3 flying | 1: L2 | 2: L1 | 3: empty", shows[1]);
        Assert.Contains("0: L4 | 1: empty | 2: empty | 3: empty", shows[2]);
        Assert.Contains("panel NewUnlockPanel", shows[2]);
        Assert.Contains("slots: empty_1", shows[2]);
        Assert.Contains("quests tip on", shows[2]);
        Assert.Contains("0: empty", shows[3]);
    }

    [Fact]
    public void FlyingPiecesPayEachLapAtTheGoalUntilCalledBackAndFullSlotsRefuse()
    {
        string output = new GameRun().PlayAfterTutorial("wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show",
            "wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show", "wait 0.5", "show", "click create", "click create", "click create",
            "drag 1 slots", "drag 2 slots", "drag 3 slots", "wait 60", "click place4.buy", "click create", "drag 4 slots", "show", "tap 1", "wait 0.5", "show");
        string[] shows = GameRun.Shows(output);

        // 84 = the L3's 80 a lap x the bar counter's 1.05.
        Assert.Contains("goal coins: 84 up 100", output);
        Assert.Contains("earning 13/s", shows[0]);
        // shows[12] is the first show after the twelve half-second ones; with all four slots full,
        // the L1 dragged from place 4 stays there.
        Assert.Contains("0: L3 flying | 1: L1 flying | 2: L1 flying | 3: L1 flying", shows[12]);
        Assert.Contains("4: L1 |", shows[12]);
        Assert.Contains("slots: full_1 full_1 full_1 full_1 | earning 23/s", shows[12]);
        // Tapping a flying piece calls it back to its place and frees a slot.
        Assert.Contains("1: L1 | 2: L1 flying", shows[13]);
        Assert.Contains("slots: full_1 full_1 full_1 empty_1", shows[13]);
    }

    [Fact]
    public void VipSpeedMakesLapsComeFaster()
    {
        string plain = new GameRun().PlayAfterTutorial("wait 60");
        string vip = new GameRun().PlayAfterTutorial(GameRun.Vip().Append("wait 60").ToArray());

        // Laps are counted from the Audio/Goal sounds after the wait command; VIP speed x1.5
        // should give 1.4 to 1.6 times as many.
        int plainLaps = Laps(plain.Substring(plain.IndexOf("> wait 60")));
        int vipLaps = Laps(vip.Substring(vip.IndexOf("> wait 60")));
        Assert.InRange(vipLaps, plainLaps * 1.4, plainLaps * 1.6);
    }

    private static int Laps(string output)
    {
        return output.Split("Audio/Goal").Length - 1;
    }

    [Fact]
    public void BoxesDropEveryTwoMinutesAndOpenOnATapOrAfterTenSeconds()
    {
        string output = new GameRun().PlayAfterTutorial("click create", "click create", "wait 100", "show", "wait 15", "show", "wait 10", "show",
            "drag 3 bin", "wait 110", "show", "tap 3", "wait 0.5", "show");
        string[] shows = GameRun.Shows(output);

        Assert.Contains("3: empty", shows[0]);
        Assert.Contains("3: L1 box", shows[1]);
        // Within ten more seconds the box has opened by itself; the next one, dropped after the
        // bin freed place 3, is opened by a tap instead.
        Assert.Contains("3: L1\n", shows[2]);
        Assert.Contains("3: L1 box", shows[3]);
        Assert.Contains("3: L1\n", shows[4]);
    }

    [Fact]
    public void PlacesAreBoughtInOrderWithRedPricesWhileUnaffordable()
    {
        string output = new GameRun().PlayAfterTutorial("click place4.buy", "show", "wait 30", "click place4.buy", "show", "click place14.buy", "show");
        string[] shows = GameRun.Shows(output);

        // Unaffordable right after the tutorial, the price shows red; 30 s of earning pays for it
        // and puts place 5 on sale.
        Assert.Contains("4: for sale 1K (red)", shows[0]);
        Assert.Contains("4: empty | 5: for sale 2K (red) [place5.buy] | 6: locked", shows[1]);
        // Place 14 opens the VIP panel instead of selling.
        Assert.Contains("panel VIPPanel", shows[2]);
    }

    [Fact]
    public void CountersTipsAndMessagesFollowTheGame()
    {
        string output = new GameRun().PlayAfterTutorial("click create", "show", "ads off", "click speedup", "click video", "show", "click close", "ads on", "click video");
        string[] shows = GameRun.Shows(output);

        Assert.Contains("coins 676 | diamonds 0 | caps 0 | coin pulse", shows[0]);
        Assert.Contains("COINS x 1.05", shows[0]);
        // With ads off the speed-up video gives the message box; after closing it and turning ads
        // on, the video plays.
        Assert.Contains("panel MessageBoxPanel: MESSAGE | Sorry, no video can be played", shows[1]);
        Assert.Contains("video: VideoSpeedUp (loading mask on)", output);
    }

    [Fact]
    public void PanelsStackHidingTheOneBelowAndTheCoinGroupShowsWhileAnyIsOpen()
    {
        string output = new GameRun().PlayAfterTutorial("click shop", "click tab-other", "click other1.buy", "show", "click close", "show", "click close", "show");
        string[] shows = GameRun.Shows(output);

        Assert.Contains("panel ExchangePanel", shows[0]);
        Assert.DoesNotContain("panel PlaneShopPanel", shows[0]);
        Assert.Contains("panel GroupCoin", shows[0]);
        Assert.Contains("panel PlaneShopPanel", shows[1]);
        Assert.DoesNotContain("panel", shows[2]);
    }

    [Fact]
    public void TheCanvasMatchesHeightOnWiderScreensAndWidthOnNarrowerOnes()
    {
        string output = new GameRun().Play("screen 1440 1920", "show", "screen 1080 2400", "show");
        string[] shows = GameRun.Shows(output);

        // 1440 x 1920 is 0.75 wide to tall and gives match 1; 1080 x 2400 is 0.45 and gives match
        // 0.
        Assert.Contains("match 1", shows[0]);
        Assert.Contains("match 0", shows[1]);
    }
}
