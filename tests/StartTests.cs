/*
 * Checks a fresh start, then a quit and restart on the same GameRun, whose prefs file keeps the
 * save between Play calls. Progress made after the tutorial comes back on restart; progress made
 * during it does not.
 */
using System.IO;
using Xunit;

/// <summary>Start, save and load.</summary>
public class StartTests
{
    [Fact]
    public void AFreshStartGivesTheStartingPurseAndPlacesAndBeginsTheTutorial()
    {
        string show = GameRun.LastShow(new GameRun().Play("show"));

        Assert.Contains("coins 11K | diamonds 0 | caps 0", show);
        Assert.Contains("0: empty | 1: empty | 2: empty | 3: empty", show);
        Assert.Contains("4: for sale 1K [place4.buy] | 5: locked", show);
        Assert.Contains("tutorial: GuideStep1", show);
    }

    [Fact]
    public void ARestartAfterTheTutorialRestoresTheSave()
    {
        var game = new GameRun();
        game.PlayAfterTutorial("click create", "click settings", "click sound", "click close", "quit");
        // The save stores the coin count as a JSON string value.
        Assert.Contains("\"PPKey_CurrentCoin\":\"676\"", File.ReadAllText(game.PrefsFile));

        string show = GameRun.LastShow(game.Play("show", "click quests", "show"));

        Assert.Contains("coins 676 | diamonds 0 | caps 0", show);
        // The merged L3 comes back flying, together with the created L1, the sound setting and the
        // quest progress.
        Assert.Contains("0: L3 flying | 1: L1 | 2: empty", show);
        Assert.Contains("running: L3", show);
        Assert.Contains("slots: full_1 empty_1", show);
        Assert.Contains("create Sushi_01 price 172", show);
        Assert.Contains("sound effects off", show);
        Assert.Contains("COMPLETE 5 MERGINGS | 2/5", show);
        Assert.DoesNotContain("tutorial", show);
    }

    [Fact]
    public void ARestartDuringTheTutorialStartsAfresh()
    {
        var game = new GameRun();
        game.Play("click create", "quit");

        string show = GameRun.LastShow(game.Play("show"));

        // The create made during the tutorial is gone: the purse is back at 11K and the tutorial
        // starts again.
        Assert.Contains("coins 11K", show);
        Assert.Contains("0: empty", show);
        Assert.Contains("tutorial: GuideStep1", show);
    }
}
