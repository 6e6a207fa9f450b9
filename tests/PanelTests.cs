/*
 * Plays the panels through GameRun, often over several plays on one save, with AwayFor and
 * EditSave moving saved times back as time away or a new day would. Coin figures are printed cut
 * to two decimals with K or M, so each expected value follows from an earning rate times the
 * seconds involved.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

/// <summary>Offline earnings, boosts shop, diamond shop, quests, settings.</summary>
public class PanelTests
{
    [Fact]
    public void OfflineEarningsPayATenthOfTheRunningEarningsForTheTimeAwayOrThreeTimesForAVideo()
    {
        var run = new GameRun();
        // A focus off and on with no time between them brings no offline panel.
        string brief = GameRun.LastShow(run.PlayAfterTutorial("focus off", "focus on", "show", "quit"));
        // The L3 running earns 80 a lap of 5.85 s: x 1,000,000 s x 0.1 = 1.367M.
        run.AwayFor(1e6);
        string[] got = GameRun.Shows(run.Play("show", "click get", "show"));
        // This play answers the offline panel with its video button, and 4.1M is 3 x 1.367M; tap 0
        // then takes the L3, the only flying piece, off the track, so the next million seconds
        // away pay nothing.
        string video = run.Play("click video", "show", "tap 0", "wait 1", "quit");
        run.AwayFor(1e6);
        string idle = run.Play("show");

        Assert.DoesNotContain("OfflineEarningPanel", brief);
        Assert.Contains("panel OfflineEarningPanel: 1.36M | [get] | [video] | [close]", got[0]);
        Assert.Contains("coins 1.36M", got[1]);
        Assert.DoesNotContain("OfflineEarningPanel", got[1]);
        Assert.Contains("video: VideoMoreOfflineEarnings (loading mask on)", video);
        Assert.Contains("coins 4.1M", GameRun.Shows(video)[0]);
        Assert.DoesNotContain("OfflineEarningPanel", idle);
    }

    [Fact]
    public void TheBoostsShopSellsTimeWarpsForDiamondsAndSendsAPlayerShortOfThemToVipOrTheDiamondShop()
    {
        // The first boost1.buy, made with no diamonds, opens the VIP panel for the five videos;
        // their 500 diamonds later pay for boost3.
        string[] shows = GameRun.Shows(new GameRun().PlayAfterTutorial(new[] { "click boosts", "show" }.Concat(GameRun.Vip("click boost1.buy"))
            .Concat(new[] { "show", "click boost3.buy", "show", "click boost3.buy", "show" }).ToArray()));

        // Total earnings: the L3's 80 x bar counter 1.05 = 84 a second, then x1.5 for VIP.
        Assert.Contains("boost1: 4 HOURS TIME WARP | 1.2M | GET 4 HOURS WORTH OF PROFIT INSTANTLY | [boost1.buy dim] | 45", shows[0]);
        // 84 x 86,400 s = 7,257,600, printed as 7.25M; the 4-hour warp is 84 x 14,400 = 1,209,600,
        // printed as 1.2M.
        Assert.Contains("boost2: 1 DAY TIME WARP | 7.25M | GET 1 DAY WORTH OF PROFIT INSTANTLY | [boost2.buy dim] | 225", shows[0]);
        Assert.Contains("boost3: 2 DAYS TIME WARP | 14.51M | GET 2 DAYS WORTH OF PROFIT INSTANTLY | [boost3.buy dim] | 400", shows[0]);
        // After VIP: 126 x 172,800 = 21,772,800, and the buy button is no longer dim since 500
        // diamonds cover the 400.
        Assert.Contains("boost3: 2 DAYS TIME WARP | 21.77M | GET 2 DAYS WORTH OF PROFIT INSTANTLY | [boost3.buy] | 400", shows[1]);
        Assert.Contains("coins 21.77M | diamonds 100", shows[2]);
        // With 100 diamonds left, the second boost3.buy opens the diamond shop.
        Assert.Contains("panel DiamondShopPanel:", shows[3]);
    }

    [Fact]
    public void TheDiamondShopRowsShareOneVideoCountAndTwentyVideosPayTheCycleReward()
    {
        string[] six = Enumerable.Repeat("click diamond6.video", 6).Concat(new[] { "click diamond6.get" }).ToArray();
        string output = new GameRun().PlayAfterTutorial(GameRun.Vip("click diamond+").Concat(new[] { "click diamond+", "show", "click diamond2.video", "click diamond2.video", "show", "click diamond2.get" })
            .Concat(six).Concat(six).Concat(new[] { "click diamond1.video", "show", "click cycle", "show" }).ToArray());
        string[] shows = GameRun.Shows(output);

        Assert.Contains("video: VideoBuyVIP", output);
        // The five VIP videos already count toward the 20 of the cycle.
        Assert.Contains("5/20 | [cycle disabled]", shows[0]);
        Assert.Contains("diamond1: WATCHING 1 VIDEO / TO GET BONUS | 20 | <color=#7D23B9FF>0</color> GET | [diamond1.video]", shows[0]);
        // Two videos on row 2 also show as 2 on row 3, the shared count.
        Assert.Contains("diamond2: WATCHING 2 VIDEO / TO GET BONUS | 45 | <color=#7D23B9FF>2</color> GET | [diamond2.get]", shows[1]);
        Assert.Contains("diamond3: WATCHING 3 VIDEO / TO GET BONUS | 75 | <color=#7D23B9FF>2</color> GET | [diamond3.video]", shows[1]);
        Assert.Contains("diamonds 905", shows[2]);
        // 20 = 5 VIP videos + 2 + 6 + 6 + 1.
        Assert.Contains("20/20 | [cycle]", shows[2]);
        // 400 diamonds and 3 days of 126 coins a second (VIP speed x1.5).
        Assert.Contains("coins 32.66M | diamonds 1.3K", shows[3]);
        Assert.Contains("0/20 | [cycle disabled]", shows[3]);
        Assert.Contains("panel MessageBoxPanel: CONGRATULATIONS | X400 | [close]", shows[3]);
    }

    [Fact]
    public void QuestsCountMergesVideosAndPiecesPayOnGetChainOnAndTheDailiesResetOnANewDay()
    {
        // Builds an L4 from eight L1 in places 1, 2, 3 and 14, then bins it.
        string[] l4 =
        {
            "click create", "click create", "drag 2 1", "wait 0.5", "click create", "click create", "drag 3 2", "wait 0.5", "drag 2 1", "wait 0.5",
            "click create", "click create", "drag 3 2", "wait 0.5", "click create", "click create", "drag 14 3", "wait 0.5", "drag 3 2", "wait 0.5",
            "drag 2 1", "wait 0.5", "drag 1 bin",
        };
        // Each L4 takes 7 merges (4 + 2 + 1), five L4s make 35, and the tutorial's two merges
        // bring quest1 to 37; the first L4 opens the new-unlock panel, so a close is placed after
        // its first 22 commands, before it goes to the bin.
        var run = new GameRun();
        string[] shows = GameRun.Shows(run.PlayAfterTutorial(GameRun.Vip("click vip").Concat(new[] { "click boosts", "click boost1.buy", "click close" })
            .Concat(l4.Take(22)).Concat(new[] { "click close" }).Concat(l4.Skip(22)).Concat(Enumerable.Repeat(l4, 4).SelectMany(c => c))
            .Concat(new[] { "show", "click quests", "show", "click quest3.get", "show", "click close", "click quest1.get", "click close", "quit" }).ToArray()));
        // Setting the last online day to yesterday makes the next play a new day for the dailies.
        run.EditSave("PPKey_LastOnlineDay", d => DateTime.Today.AddDays(-1).ToString(CultureInfo.InvariantCulture));
        string nextDay = GameRun.LastShow(run.Play("click quests", "show"));

        Assert.Contains("quests tip on", shows[0]);
        Assert.Contains("quest1: <ImgTitle> | DAILY | COMPLETE 5 MERGINGS | 37/5 | X20K | [quest1.get]", shows[1]);
        Assert.Contains("quest2: GET WATCHING VIDEO BONUS FOR 3 TIMES | 5/3 | X5 | [quest2.get] | <Blank>", shows[1]);
        Assert.Contains("quest3: <ImgTitle> | ACHIEVEMENT | GET 5 SUSHI LV.4 IN SCENE | 5/5 | X2 | [quest3.get]", shows[1]);
        // 457 = 500 VIP diamonds - 45 for boost1 + 2 from quest3.
        Assert.Contains("diamonds 457", shows[2]);
        Assert.Contains("quest3: <ImgTitle> | ACHIEVEMENT | GET 10 SUSHI LV.4 IN SCENE | 5/10 | X2", shows[2]);
        Assert.Contains("panel MessageBoxPanel: CONGRATULATIONS | X2 | [close]", shows[2]);
        Assert.Contains("quests tip off", nextDay);
        Assert.Contains("quest1: <ImgTitle> | DAILY | COMPLETE 5 MERGINGS | 0/5 | X20K", nextDay);
        Assert.Contains("quest2: GET WATCHING VIDEO BONUS FOR 3 TIMES | 0/3 | X5 | <Blank>", nextDay);
    }

    [Fact]
    public void SoundEffectsAndMusicTurnOffAndStayOffAfterARestart()
    {
        var run = new GameRun();
        string output = run.PlayAfterTutorial("click settings", "click sound", "click music", "show", "click close", "click create", "quit");
        string restarted = GameRun.LastShow(run.Play("click settings", "show"));

        Assert.Contains("music Audio/BGM volume 0 | sound effects off", GameRun.Shows(output)[0]);
        // Only output after the sound toggle is searched, so sounds played earlier don't count.
        Assert.DoesNotContain("sounds:", output.Substring(output.IndexOf("> click sound", StringComparison.Ordinal)));
        Assert.Contains("music Audio/BGM volume 0 | sound effects off", restarted);
        Assert.Contains("panel SettingPanel: [sound Setting/off] | [music Setting/off] | [close]", restarted);
    }
}
