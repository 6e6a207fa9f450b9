/*
 * Plays the bonus features through GameRun after the tutorial and checks the text of each show,
 * mostly by substring and, where other lines lie between the parts, by regular expression. The
 * speed-up, UFO and wheel timings follow from the wait commands, so each assertion matches the
 * seconds the game has run since the tutorial ended.
 */
using Xunit;

/// <summary>Speed-up, VIP, UFO and spin wheel.</summary>
public class BonusTests
{
    [Fact]
    public void SpeedUpByTenDiamondsAndByVideoCountsDownWithTheSpeedTip()
    {
        var run = new GameRun();
        run.PlayAfterTutorial("quit");
        // Diamonds are written into the save between plays; the first diamond click takes 10 of
        // the 15, and the count still reads 5 after the second, so the next four minutes on the
        // counter come from the video.
        run.EditSave("PPKey_CurrentDiamond", d => "15");
        string[] shows = GameRun.Shows(run.Play("click speedup", "click diamond", "show", "click diamond", "click video", "show"));

        Assert.Contains("diamonds 5 |", shows[0]);
        // The same remaining time must appear on the speed-up line and in the panel, with the
        // SPEED x 2 effects line between them.
        Assert.Matches("speed-up 00:04:0.*\n(.*\n)*effects: .*SPEED x 2(.*\n)*panel SpeedUpPanel: 00:04:0", shows[0]);
        Assert.Contains("diamonds 5 |", shows[1]);
        Assert.Contains("speed-up 00:08:", shows[1]);
    }

    [Fact]
    public void FiveVideosMakeAVipWithDiamondsPlacesSpeedAndOfflineBonus()
    {
        var run = new GameRun();
        string[] shows = GameRun.Shows(run.PlayAfterTutorial("click vip", "click video", "click video", "click video", "click video", "show", "click video", "show",
            "click close", "click create", "click create", "click create", "click create", "click create", "show", "quit"));
        run.AwayFor(600);
        string back = GameRun.LastShow(run.Play("show"));

        // shows[0] follows four videos, shows[1] the fifth, and shows[2] the five creates after
        // the message box is closed.
        Assert.Contains("+120% OFFLINE EARNINGS | MORE TIMES TO <color=#FFD640FF>1</color>", shows[0]);
        Assert.Contains("diamonds 500", shows[1]);
        Assert.Contains("3: empty\n  14: empty | 15: empty | 4:", shows[1]);
        Assert.Contains("SPEED x 1.5", shows[1]);
        Assert.Contains("buttons: [wheel] [boosts]\npanel MessageBoxPanel: CONGRATULATIONS | X500", shows[1]);
        Assert.Contains("panel SpinWheelPanel", shows[2]);
        Assert.Matches(@"OfflineEarningPanel: 1\.8\d?K", back);
    }

    [Fact]
    public void UfosFlyEveryMinuteAndGrantTheirBonusAfterAVideo()
    {
        string output = new GameRun().PlayAfterTutorial("wait 52", "show", "wait 6", "show", "wait 7", "show",
            "wait 47", "click ufo", "show", "click get", "wait 4", "show", "wait 55", "show", "wait 1", "show",
            "click ufo", "click get", "show", "wait 60", "click ufo", "click get", "show");
        string[] shows = GameRun.Shows(output);

        Assert.Contains("ufo at (-572, 769)", shows[0]);
        Assert.Contains("ufo at (572, 769) returning", shows[1]);
        Assert.DoesNotContain("ufo", shows[2]);
        // The UFO bonus is taken at 112 s (52 + 6 + 7 + 47) and lasts 60 s: 5 x the bar counter's
        // 1.05 gives 5.25 at 116 and 171 s, and only 1.05 is left at 172 s.
        Assert.Contains("panel UFOBonusPanel: X5 EARNINGS 60S", shows[3]);
        Assert.Contains("video: VideoUFO (loading mask on)", output);
        Assert.Matches(@"goal coins: 420 up \d+\neffects: COINS x 5\.25 \| earning-up particles", shows[4]);
        Assert.Contains("effects: COINS x 5.25 | earning-up particles", shows[5]);
        Assert.Contains("effects: COINS x 1.05\n", shows[6]);
        Assert.Contains("ufo at", shows[6]);
        Assert.Contains("diamonds 10 |", shows[7]);
        Assert.Contains("2 flying diamonds", shows[7]);
        Assert.Contains("3: L3 box", shows[8]);
    }

    [Fact]
    public void TheWheelSpinsAfterAVideoLightingPinsAndGrantsItsSlice()
    {
        string output = new GameRun().PlayAfterTutorial("wait 0.5", "click wheel", "click spin", "wait 2", "show", "wait 2", "show", "click close", "show");
        string[] shows = GameRun.Shows(output);

        Assert.Contains("video: VideoStartSpin (loading mask on)", output);
        Assert.Contains("sounds: Audio/SpinWheelHit Audio/SpinWheelHit", output);
        Assert.Contains("<Pin5 lit>", shows[0]);
        Assert.Contains("panel MessageBoxPanel: CONGRATULATIONS | COINS X5 60S", shows[1]);
        Assert.Contains("effects: COINS x 5.25 | earning-up particles", shows[2]);
    }
}
