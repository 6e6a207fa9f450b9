using System;

namespace Game.Walker
{
    /// <summary>
    /// Plays rewarded videos. The reward callback runs when the ad SDK reports the reward; with no
    /// video available a message box says so instead.
    /// </summary>
    public static class GameHelper
    {
        private static Action<IronSourcePlacement> onRewardedCallback;
        private static Action onClosedCallback;

        static GameHelper()
        {
            IronSourceEvents.onRewardedVideoAdRewardedEvent += OnRewardedVideoAdRewarded;
            IronSourceEvents.onRewardedVideoAdClosedEvent += OnRewardedVideoAdClosed;
        }

        /// <summary>
        /// onFailed is not called: no failure is reported by the callers' ad events.
        /// </summary>
        public static void PlayRewardVideo(Action<IronSourcePlacement> onRewarded, Action onFailed, Action onClosed, string placement)
        {
            if (!IronSource.Agent.isRewardedVideoAvailable())
            {
                EventDispatcher.TriggerEvent(Texts.EventShowMessageBoxPanel, new MessageBoxParameter
                {
                    Type = MessageBoxType.Message,
                    Title = Texts.String_MESSAGE,
                    Desc = Texts.String_NoVideoContent
                });
                return;
            }

            onRewardedCallback = onRewarded;
            onClosedCallback = onClosed;
            UserData.IsPlayAd = true;
            EventDispatcher.TriggerEvent(Texts.EventShowLoading, true);
            IronSource.Agent.showRewardedVideo(placement);
        }

        /// <summary>
        /// The kept callback is cleared before it runs, so one video grants one reward.
        /// </summary>
        private static void OnRewardedVideoAdRewarded(IronSourcePlacement placement)
        {
            UserData.CycleRewardVideoSeenCount += 1;
            EventDispatcher.TriggerEvent(Texts.EventOnVideoCountChange);
            QuestsManager.Instance.Check(CompleteType.WatchVideoTimes);

            Action<IronSourcePlacement> callback = onRewardedCallback;
            onRewardedCallback = null;
            if (callback != null)
            {
                callback(placement);
            }
        }

        private static void OnRewardedVideoAdClosed()
        {
            EventDispatcher.TriggerEvent(Texts.EventShowLoading, false);
            UserData.IsPlayAd = false;

            Action callback = onClosedCallback;
            onClosedCallback = null;
            if (callback != null)
            {
                callback();
            }
        }
    }
}
