// Stand-in for the IronSource ad SDK, for the headless build and runs of the game. Written from
// the game's callers, not from the vendor's code: a rewarded video "plays" at once.
using System;

/// <summary>
/// The ad agent. RewardedVideoAvailable is a stand-in-only switch for whether a video can be shown.
/// </summary>
public class IronSource
{
    public static IronSource Agent
    {
        get;
    } = new IronSource();

    public static bool RewardedVideoAvailable = true;

    public bool isRewardedVideoAvailable()
    {
        return RewardedVideoAvailable;
    }

    /// <summary>
    /// Raises opened, rewarded and closed at once, in that order.
    /// </summary>
    public void showRewardedVideo(string placementName)
    {
        IronSourceEvents.RaiseRewardedVideoAdOpened();
        IronSourceEvents.RaiseRewardedVideoAdRewarded(new IronSourcePlacement(placementName, "Reward", 1));
        IronSourceEvents.RaiseRewardedVideoAdClosed();
    }
}

/// <summary>
/// Rewarded video events.
/// </summary>
public static class IronSourceEvents
{
    public static event Action onRewardedVideoAdOpenedEvent;
    public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static event Action onRewardedVideoAdClosedEvent;

    internal static void RaiseRewardedVideoAdOpened()
    {
        onRewardedVideoAdOpenedEvent?.Invoke();
    }

    internal static void RaiseRewardedVideoAdRewarded(IronSourcePlacement placement)
    {
        onRewardedVideoAdRewardedEvent?.Invoke(placement);
    }

    internal static void RaiseRewardedVideoAdClosed()
    {
        onRewardedVideoAdClosedEvent?.Invoke();
    }
}

/// <summary>
/// The placement a rewarded video was shown for, and its reward.
/// </summary>
public class IronSourcePlacement
{
    private string placementName;
    private string rewardName;
    private int rewardAmount;

    public IronSourcePlacement(string placementName, string rewardName, int rewardAmount)
    {
        this.placementName = placementName;
        this.rewardName = rewardName;
        this.rewardAmount = rewardAmount;
    }

    public string getPlacementName()
    {
        return placementName;
    }

    public string getRewardName()
    {
        return rewardName;
    }

    public int getRewardAmount()
    {
        return rewardAmount;
    }
}
