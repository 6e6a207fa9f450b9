/// <summary>
/// Quest enumerations covering progress states, acceptance rules, reward kinds and the conditions
/// that complete a quest.
/// </summary>
public enum QuestsState
{
    Unaccept,
    Doing,
    Finished,
    Rewarded
}

public enum AcceptType
{
    Default,
    Daily,
    OtherComplete,
}

public enum RewardType
{
    Coin,
    Diamond,
    GoldenBox,
    CoinRatio,
    SpeedUp,
}

public enum CompleteType
{
    MergeTimes,
    WatchVideoTimes,
    GetSushiInScene,
}
