/*
 * Checks four things the game relies on: typed event listeners in EventDispatcher, the short
 * number text of MathUtils, a PlayerPrefsX object round trip, and the reward video path of
 * GameHelper with and without an available video. These are all reached through static calls. The
 * event names and keys here carry the class name, and the IronSource flag is set back after use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Game.Walker;
using Xunit;

/// <summary>The rules of the game's own added classes that the play rests on.</summary>
public class RulesTests
{
    [Fact]
    public void AnEventWhoseSignatureDiffersThrows()
    {
        int heard = 0;
        EventDispatcher.AddEventListener<int>("RulesTestsEvent", n => heard += n);
        EventDispatcher.TriggerEvent("RulesTestsEvent", 2);
        // A name with no listener accepts an argument of any type without throwing.
        EventDispatcher.TriggerEvent("RulesTestsNobody", 1.5);

        Assert.Equal(2, heard);
        // Once a name has an int listener, both a double trigger and a parameterless listener on
        // that name throw EventException.
        Assert.Throws<EventException>(() => EventDispatcher.TriggerEvent("RulesTestsEvent", 2.0));
        Assert.Throws<EventException>(() => EventDispatcher.AddEventListener("RulesTestsEvent", () => { }));
    }

    /// <summary>
    /// Below 1000 the value is cut, not rounded: 999.9 gives 999, and 999999 gives 999.99K rather
    /// than 1M. Past K the units run in letter pairs, one per factor of 1000: aa at 1e15, then ab,
    /// ac, and ad at 1e24.
    /// </summary>
    [Theory]
    [InlineData(999.9, "999")]
    [InlineData(80 * 1.05f, "84")]
    [InlineData(1000, "1K")]
    [InlineData(999999, "999.99K")]
    [InlineData(1e15, "1aa")]
    [InlineData(3.68456532867889E+24, "3.68ad")]
    public void NumbersReadShortAtTheirUnitBoundaries(double value, string shown)
    {
        Assert.Equal(shown, MathUtils.GetSpecialUnitNumber(value));
    }

    [Fact]
    public void ASavedDictionaryComesBackThroughPlayerPrefsX()
    {
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
        var saved = new Dictionary<int, ParkingPlaceInfo> { [4] = new ParkingPlaceInfo { Id = 4, Owned = true, PlaneLevel = 7, Flying = true } };

        PlayerPrefsX.SetObject("RulesTestsPlaces", saved);
        ParkingPlaceInfo loaded = PlayerPrefsX.GetObject<Dictionary<int, ParkingPlaceInfo>>("RulesTestsPlaces")[4];

        Assert.True(loaded.Owned && loaded.Flying);
        Assert.Equal(7, loaded.PlaneLevel);
        // A key that was never set comes back as null rather than throwing.
        Assert.Null(PlayerPrefsX.GetObject<Dictionary<int, int>>("RulesTestsNothing"));
    }

    [Fact]
    public void GameHelperCountsAVideoAndReportsNoneWhenNoneIsAvailable()
    {
        UserData.QuestsDynamicInfoDic = new Dictionary<int, QuestsDynamicInfo>();
        MessageBoxParameter shown = null;
        EventDispatcher.AddEventListener<MessageBoxParameter>(Texts.EventShowMessageBoxPanel, p => shown = p);
        int rewarded = 0;
        int before = UserData.CycleRewardVideoSeenCount;

        GameHelper.PlayRewardVideo(p => rewarded++, null, null, Texts.VideoParameterUFO);
        IronSource.RewardedVideoAvailable = false;
        // The first call, with a video available, rewards once and counts the view. This one finds
        // no video and raises the message box event instead.
        GameHelper.PlayRewardVideo(p => rewarded++, null, null, Texts.VideoParameterUFO);
        IronSource.RewardedVideoAvailable = true;

        Assert.Equal(1, rewarded);
        Assert.Equal(before + 1, UserData.CycleRewardVideoSeenCount);
        Assert.False(UserData.IsPlayAd);
        Assert.Equal(Texts.String_NoVideoContent, shown.Desc);
        Assert.Equal(MessageBoxType.Message, shown.Type);
    }
}
