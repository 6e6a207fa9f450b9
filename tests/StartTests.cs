using Xunit;

/// <summary>J1: start, save and load.</summary>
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
}
