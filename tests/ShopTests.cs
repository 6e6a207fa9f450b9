/*
 * Plays text scripts through GameRun after the tutorial, using wait, tap, click, drag and show
 * commands, and checks the text of each show snapshot in order, so shows[i] is the i-th show. The
 * scripts cover buying sushi for coins, videos or diamonds, the free-up offer on the third buy,
 * levels in the other shop, and the coin-to-cap exchange. ToLevel5 reaches unlocked level 5, and
 * Rich adds coins and diamonds for the tests that need to spend them.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The sushi shop, its free-up offer, the other shop and the exchange.</summary>
public class ShopTests
{
    /// <summary>After the tutorial: laps, boxes and creates merged up to an L5 in place 0, UnlockedPlaneLevel 5.</summary>
    private static readonly string[] ToLevel5 = ("wait 370,tap 0,wait 3,click place4.buy,drag 1 2,wait .5,click create,drag 1 3,wait .5,drag 3 2,wait .5,"
        + "drag 2 0,wait .5,click close,click create,click create,click create,click create,drag 1 2,wait .5,drag 3 4,wait .5,drag 4 2,wait .5,"
        + "click create,click create,click create,drag 1 3,wait .5,click create,drag 1 4,wait .5,drag 4 3,wait .5,drag 3 2,wait .5,drag 2 0,wait .5,click close").Split(',');

    /// <summary>VIP by five videos (500 diamonds), then 45 of them buy 4 hours of earnings: 1.81M coins.</summary>
    private static readonly string[] Rich = GameRun.Vip().Concat(new[] { "click boosts", "click boost1.buy", "click close" }).ToArray();

    [Fact]
    public void TheSushiShopSellsEachLevelByTheUnlockedLevelForCoinsVideosOrDiamonds()
    {
        string[] shows = GameRun.Shows(new GameRun().PlayAfterTutorial(ToLevel5.Concat(new[] { "click shop", "click tab-sushi", "show",
            "click sushi1.buy", "click sushi2.video", "click sushi3.diamond", "show", "click video", "click video", "click video", "click video", "click video",
            "click close", "click sushi3.diamond", "show" }).ToArray()));

        Assert.Contains("0: L5 | 1: empty | 2: empty | 3: empty\n  4: empty", shows[0]);
        // With level 5 unlocked, levels 1 to 3 are on sale and LV.4 shows as locked until LV.6,
        // two levels higher. The diamond button is dim while diamonds are 0.
        Assert.Contains("sushi1: LV.1 | [sushi1.buy] | 743 \n    sushi2: LV.2 | [sushi2.video] \n    sushi3: LV.3 | [sushi3.diamond dim] | 2 \n"
            + "    sushi4: <ImgPlane black> | LV.4 | <ImgLocked> | LV.6 \n", shows[0]);
        Assert.Contains("sushi30: <ImgPlane black> | LV.30 | <ImgLocked> | LV.30 |", shows[0]);
        Assert.Contains("coins 1.37K | diamonds 0", shows[1]);
        Assert.Contains("panel VIPPanel", shows[1]);
        Assert.Matches("L1 box(.|\n)*L2 box|L2 box(.|\n)*L1 box", shows[1]);
        // Five videos in the VIP panel give diamonds, and the LV.3 diamond buy then costs 2 of
        // them. After each buy the price rises: 743 to 891 coins, and 2 to 3 diamonds.
        Assert.Contains("diamonds 498", shows[2]);
        Assert.Contains("sushi1: LV.1 | [sushi1.buy] | 891 \n    sushi2: LV.2 | [sushi2.video] \n    sushi3: LV.3 | [sushi3.diamond] | 3 \n", shows[2]);
        Assert.Contains("L3 box", shows[2]);
    }

    [Fact]
    public void TheThirdBuyOfALowLevelOffersThePieceTwoLevelsUpForAVideo()
    {
        string[] buy3 = { "click shop", "click tab-sushi", "click sushi1.buy", "click sushi1.buy", "click sushi1.buy" };
        string[] shows = GameRun.Shows(new GameRun().PlayAfterTutorial(buy3.Concat(new[] { "wait 121", "show", "click get", "wait 0.5", "show" }).ToArray()));
        string[] closed = GameRun.Shows(new GameRun().PlayAfterTutorial(buy3.Concat(new[] { "click close", "show", "click sushi1.buy", "show" }).ToArray()));

        // The third LV.1 buy opens the offer for Sushi_03, two levels up.
        Assert.Contains("panel FreeUpPanel: <ImgCurrentIcon Sushi_01> | <ImgTargetIcon Sushi_03> | [get] | [close]", shows[0]);
        // While the offer is open, one of places 1 to 3 stays empty, and taking the offer puts an
        // L3 box there.
        Assert.Single(Regex.Matches(shows[0], "[123]: empty"));
        Assert.Single(Regex.Matches(shows[1], "[123]: L3 box"));
        Assert.Contains("create Sushi_01 price 248", shows[1]);
        // Declining keeps all three L1 pieces, so the next buy finds no free place and shows the
        // tip, and the shop panel is no longer in the snapshot.
        Assert.Contains("coins 297 |", closed[0]);
        Assert.Equal(3, Regex.Matches(closed[0], "[123]: L1").Count);
        Assert.Contains("tip: no more vacancy", closed[1]);
        Assert.DoesNotContain("panel PlaneShopPanel", closed[1]);
    }

    [Fact]
    public void TheOtherShopSellsBarCounterAndDiscountLevelsForCaps()
    {
        string[] shows = GameRun.Shows(new GameRun().PlayAfterTutorial(Rich.Concat(new[] { "click shop", "click tab-other", "click other1.buy", "show",
            "click max", "click exchange", "click close", "click other1.buy", "click other1.buy", "show", "click tab-sushi", "show", "click close", "wait 3", "show" }).ToArray()));

        // Buying with too few caps opens the exchange panel.
        Assert.Contains("panel ExchangePanel", shows[0]);
        Assert.Contains("caps 123", shows[1]);
        // After the two further buys, the first row offers the next discount level at 5K. Three
        // rows read owned, and the highest discount level is locked. Rows priced above the 123
        // caps held are dim.
        Assert.Contains("other1: DISCOUNT(LV.2) | ALL SUSHI 15% OFF | [other1.buy dim] | 5K \n    other2: BAR COUNTER (LV.3) | BAR EARNINGS INCRASE 20% | [other2.buy dim] | 550 \n"
            + "    other3: BAR COUNTER (LV.1) | BAR EARNINGS INCRASE 5% | <owned> \n    other4: DISCOUNT(LV.1) | ALL SUSHI 5% OFF | <owned> \n"
            + "    other5: BAR COUNTER (LV.2) | BAR EARNINGS INCRASE 10% | <owned> \n    other6: DISCOUNT(LV.3) | ALL SUSHI 25% OFF | <locked> \n", shows[1]);
        Assert.Contains("slots: full_2", shows[1]);
        Assert.Contains("create Sushi_01 price 136", shows[1]);
        // The 5% discount marks each sushi row with a sale tag and lowers the LV.1 price to 136.
        Assert.Contains("sushi1: <ImgSale> | 5% | LV.1 | [sushi1.buy] | 136", shows[2]);
        Assert.Contains("goal coins: 88", shows[3]);
    }

    [Fact]
    public void TheExchangeKeepsTheAmountBetweenOneAndWhatCoinsAfford()
    {
        string[] shows = GameRun.Shows(new GameRun().PlayAfterTutorial(Rich.Concat(new[] { "click caps", "click -", "show", "click +", "click +", "show",
            "click max", "show", "click min", "click exchange", "show", "click max", "click exchange", "show", "click close", "show" }).ToArray()));

        // One cap costs 10K coins, and minus at amount 1 keeps the amount at 1.
        Assert.Contains("panel ExchangePanel: 10K | 1 | 10K | [min] | [-] | [+] | [max] | [exchange] | [close]", shows[0]);
        Assert.Contains("panel ExchangePanel: 10K | 3 | 30K |", shows[1]);
        // Max divides the coins by the rate: 1.81M / 10K gives 181.
        Assert.Contains("panel ExchangePanel: 10K | 181 | 1.81M |", shows[2]);
        // Exchanging one cap spends 10K, and the panel then shows 180, the amount the remaining
        // 1.8M affords.
        Assert.Contains("coins 1.8M | diamonds 455 | caps 1", shows[3]);
        Assert.Contains("panel ExchangePanel: 10K | 180 | 1.8M |", shows[3]);
        Assert.Contains("caps 181", shows[4]);
        // With the coins spent on 181 caps, the amount still floors at 1 and the exchange button
        // is disabled.
        Assert.Contains("panel ExchangePanel: 10K | 1 | 10K | [min] | [-] | [+] | [max] | [exchange disabled]", shows[4]);
        Assert.DoesNotContain("panel", shows[5]);
    }
}
