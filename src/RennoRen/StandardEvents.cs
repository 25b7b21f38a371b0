using PlayFab.Json;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;
using System;
using PlayFab.SharedModels;
using UnityEngine.Analytics.Experimental;

namespace RennoRen
{
    /// <summary>
    /// This is a request body for a leaderboard call that asks for two slices of one statistic:
    /// entries around the player and entries from the top. The two counts are independent fields,
    /// so either can be zero, and this type enforces no limit on them. StatisticName must name the
    /// statistic whose ranking is wanted.
    /// </summary>
    public class GetCloudPlayerLeaderboardInfoRequest : PlayFabRequestCommon
    {
        /// <summary>
        /// Statistic name for the leaderboard
        /// </summary>
        public string StatisticName;
        /// <summary>
        /// Maximum number of entries to retrieve around the player.
        /// </summary>
        public int MaxAroundPlayerResultsCount;
        /// <summary>
        /// Maximum number of entries to retrieve from the top of the ranking.
        /// </summary>
        public int MaxRankPlayerResultsCount;
    }

    /// <summary>
    /// The result holds the two slices from the request as separate lists. AroundPlayers
    /// corresponds to MaxAroundPlayerResultsCount and RankPlayers to MaxRankPlayerResultsCount. The
    /// fields are plain public lists with no initialiser, so either may be null if not filled.
    /// Readers should check for null before iterating.
    /// </summary>
    public class GetCloudPlayerLeaderboardInfoResult : PlayFabResultCommon
    {
        /// <summary>
        /// The current leaderboard as sorted by the rank near to the player
        /// </summary>
        public List<PlayerLeaderboardEntry> AroundPlayers;
        /// <summary>
        /// The current leaderboard as sorted by rank from the top
        /// </summary>
        public List<PlayerLeaderboardEntry> RankPlayers;
    }

    /// <summary>
    /// A wrapper around Unity's built-in standard event types.
    /// In addition to primitive values, standard events also support Vector3 as a data value.
    /// This enables you to create events that have geospatial meaning, such as the player's location or points of interest in a level.
    /// See https://docs.unity3d.com/ScriptReference/Analytics.AnalyticsEvent.html for more on the available methods.
    /// </summary>
    public static class StandardEvent
    {
        /// <summary>
        /// Custom event
        /// </summary>
        /// <param name="eventName">The name of this custom event</param>
        /// <param name="eventData">Additional data related to the event name</param>
        public static void Custom(string eventName, IDictionary<string, object> eventData = null)
        {
            // Each wrapper returns void, so the AnalyticsResult from AnalyticsEvent never reaches
            // the caller. A caller cannot tell whether an event was accepted, rejected or
            // throttled. eventData defaults to null, and the event is then sent with no extra
            // parameters.
            AnalyticsEvent.Custom(eventName, eventData);
        }

        /// <summary>
        /// Ad complete
        /// </summary>
        /// <param name="rewarded">Whether the ad was considered to be an impression for a rewarded ad, as determined by the advertiser</param>
        /// <param name="advertisingNetwork">An identifier for the advertising network, reported by the ad network itself</param>
        /// <param name="placementId">The placement of the ad</param>
        /// <param name="eventData">Additional data related to the event</param>
        public static void AdComplete(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
        {
            // The optional network, placement and data arguments are passed through unchanged,
            // null included. Any defaulting or validation is left to AnalyticsEvent, and this
            // wrapper adds none of its own.
            AnalyticsEvent.AdComplete(rewarded, advertisingNetwork, placementId, eventData);
        }
       
        /// <summary>
        /// Ad offer
        /// </summary>
        /// <param name="rewarded">Whether the ad was considered to be an impression for a rewarded ad, as determined by the advertiser</param>
        /// <param name="advertisingNetwork">An identifier for the advertising network, reported by the ad network itself</param>
        /// <param name="placementId">The placement of the ad</param>
        /// <param name="eventData">Additional data related to the event</param>
        public static void AdOffer(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
        {
            AnalyticsEvent.AdOffer(rewarded, advertisingNetwork, placementId, eventData);
        }
        
        /// <summary>
        /// Ad skip
        /// </summary>
        /// <param name="rewarded">Whether the ad was considered to be an impression for a rewarded ad, as determined by the advertiser</param>
        /// <param name="advertisingNetwork">An identifier for the advertising network, reported by the ad network itself</param>
        /// <param name="placementId">The placement of the ad</param>
        /// <param name="eventData">Additional data related to the event</param>
        public static void AdSkip(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
        {
            AnalyticsEvent.AdSkip(rewarded, advertisingNetwork, placementId, eventData);
        }

        /// <summary>
        /// Ad start
        /// </summary>
        /// <param name="rewarded">Whether the ad was considered to be an impression for a rewarded ad, as determined by the advertiser</param>
        /// <param name="advertisingNetwork">An identifier for the advertising network, reported by the ad network itself</param>
        /// <param name="placementId">The placement of the ad</param>
        /// <param name="eventData">Additional data related to the event</param>
        public static void AdStart(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
        {
            AnalyticsEvent.AdStart(rewarded, advertisingNetwork, placementId, eventData);
        }
        
        /// <summary>
        /// First interaction
        /// </summary>
        /// <param name="actionId">The name of the first action in the game</param>
        /// <param name="eventData">Additional data related to the first interaction</param>
        public static void FirstInteraction(string actionId = null, IDictionary<string, object> eventData = null)
        {
            // actionId may be null, and is then passed through as null rather than replaced with a
            // name.
            AnalyticsEvent.FirstInteraction(actionId, eventData);
        }

        /// <summary>
        /// Game over
        /// </summary>
        /// <param name="levelIndex">A custom level index number that was active when this end of game was invoked</param>
        /// <param name="levelName">An optional string for the name of the current playing level</param>
        /// <param name="eventData">Additional data related to the game over event</param>
        public static void GameOver(int levelIndex, string levelName = null, IDictionary<string, object> eventData = null)
        {
            // levelIndex is passed as given with no range check, so zero or negative indices reach
            // the analytics event unchanged.
            AnalyticsEvent.GameOver(levelIndex, levelName, eventData);
        }

        /// <summary>
        /// The game has started
        /// </summary>
        /// <param name="eventData">Additional data related to the start of the game</param>
        public static void GameStart(IDictionary<string, object> eventData = null)
        {
            AnalyticsEvent.GameStart(eventData);
        }

        /// <summary>
        /// An In-App Purchase (IAP) occurred.
        /// Use this event for recording IAPs.
        /// </summary>
        /// <param name="transactionContext">A description of where the IAP took place in the game</param>
        /// <param name="price">The total value of the IAP</param>
        /// <param name="itemId">The unique string ID for what the IAP was for</param>
        /// <param name="itemType">The type of item. Example values could be "sword," "equipment," "gem"</param>
        /// <param name="level">The current level as of this IAP</param>
        /// <param name="transactionId">A unique string identifier for this transaction</param>
        /// <param name="eventData">Additional data about the IAP</param>
        public static void IAPTransaction(string transactionContext, float price, string itemId, string itemType = null, string level = null, string transactionId = null, IDictionary<string, object> eventData = null)
        {
            // price is a float and is forwarded without rounding or sign checks. A zero or
            // negative price is reported exactly as passed.
            AnalyticsEvent.IAPTransaction(transactionContext, price, itemId, itemType, level, transactionId, eventData);
        }

        /// <summary>
        /// Items were acquired by the player
        /// </summary>
        /// <param name="currencyType">Hard, Virtual, or Free</param>
        /// <param name="transactionContext">A description of where these items were acquired in the game</param>
        /// <param name="amount">The amount of items that were acquired</param>
        /// <param name="itemId">A unique string ID identifying the item</param>
        /// <param name="balance">The player's current balance of items after this item acquisition.</param>
        /// <param name="itemType">The type of item. Example values could be "sword," "equipment," "gem"</param>
        /// <param name="level">The current level as of this items being acquired</param>
        /// <param name="transactionId">A unique string identifier for this transaction</param>
        /// <param name="eventData">Additional data about the item acquisition</param>
        public static void ItemAcquired(string currencyType, string transactionContext, float amount, string itemId, float balance, string itemType = null, string level = null, string transactionId = null, IDictionary<string, object> eventData = null)
        {
            // currencyType is turned into an AcquisitionType by name with Enum.Parse, which is
            // case-sensitive here. A null string throws ArgumentNullException, and an empty or
            // unmatched string throws ArgumentException. Either way the exception comes before
            // anything is reported, so a misspelled currency makes the whole event throw instead
            // of being sent with a default. Enum.Parse also accepts a numeric string such as "1"
            // and casts it even when no member has that value. It also accepts a comma-separated
            // list of names. Callers should pass exactly one member name.
            AnalyticsEvent.ItemAcquired((AcquisitionType)Enum.Parse(typeof(AcquisitionType), currencyType), transactionContext, amount, itemId, balance, itemType, level, transactionId, eventData);
        }

        /// <summary>
        /// Items were spent by the player
        /// </summary>
        /// <param name="currencyType">Hard, Virtual, or Free</param>
        /// <param name="transactionContext">A description of where these items were spent in the game</param>
        /// <param name="amount">The amount of items that were spent</param>
        /// <param name="itemId">A unique string ID identifying the item</param>
        /// <param name="balance">The player's current balance of items after this item spend</param>
        /// <param name="itemType">The type of item. Example values could be "sword," "equipment," "gem"</param>
        /// <param name="level">The current level as of this event</param>
        /// <param name="transactionId">A unique string identifier for this transaction</param>
        /// <param name="eventData">Additional data about the item spend</param>
        public static void ItemSpent(string currencyType, string transactionContext, float amount, string itemId, float balance, string itemType = null, string level = null, string transactionId = null, IDictionary<string, object> eventData = null)
        {
            // This parses currencyType the same way as ItemAcquired, so the same string must work
            // for both. A value that is recorded for acquisitions but mistyped for spending throws
            // here only. Null throws ArgumentNullException, and an unknown or empty name throws
            // ArgumentException, before the spend is reported. Numeric strings are cast without
            // checking whether a member has that value.
            AnalyticsEvent.ItemSpent((AcquisitionType)Enum.Parse(typeof(AcquisitionType), currencyType), transactionContext, amount, itemId, balance, itemType, level, transactionId, eventData);
        }
        
        /// <summary>
        /// Post-ad action
        /// </summary>
        /// <param name="rewarded">Whether the ad was considered to be an impression for a rewarded ad, as determined by the advertiser</param>
        /// <param name="advertisingNetwork">An identifier for the advertising network, reported by the ad network itself</param>
        /// <param name="placementId">The placement of the ad</param>
        /// <param name="eventData">Additional data related to the ad event</param>
        public static void PostAdAction(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
        {
            AnalyticsEvent.PostAdAction(rewarded, advertisingNetwork, placementId, eventData);
        }

        /// <summary>
        /// A screen visit occurred.
        /// Use this for tracking individual "screens" a player might visit in a game, such as pause, inventory, main menu, etc.
        /// </summary>
        /// <param name="screenName">The name of the screen, such as "main menu" or "pause" or "shop"</param>
        /// <param name="eventData">Additional data about the screen visit</param>
        public static void ScreenVisit(string screenName, IDictionary<string, object> eventData = null)
        {
            // screenName is passed through unchanged. Two names that differ only in case or
            // spacing are reported as different screens.
            AnalyticsEvent.ScreenVisit(screenName, eventData);
        }

        /// <summary>
        /// A click on an in-game store item occurred
        /// </summary>
        /// <param name="storeType">Values may be "cash," "gems," "armor," "weapons," etc</param>
        /// <param name="itemId">The unique string id for the store item</param>
        /// <param name="itemName">A display string for the store item. Optional.</param>
        /// <param name="eventData">Additional data associated with this event</param>
        public static void StoreItemClick(string storeType, string itemId, string itemName = null, Dictionary<string, object> eventData = null)
        {
            // storeType must be a StoreType member name with matching case. Enum.Parse throws
            // ArgumentNullException on null and ArgumentException on an unknown or empty name, so
            // no click is reported. Unlike the other methods, eventData is typed as a concrete
            // Dictionary rather than IDictionary. A caller holding only an IDictionary must copy
            // it into a Dictionary first.
            AnalyticsEvent.StoreItemClick((StoreType)Enum.Parse(typeof(StoreType), storeType), itemId, itemName, eventData);
        }

        /// <summary>
        /// The in-game store was opened.
        /// </summary>
        /// <param name="storeType">Values may be "cash," "gems," "armor," "weapons," etc</param>
        /// <param name="eventData">Additional data associated with this event</param>
        public static void StoreOpened(string storeType, IDictionary<string, object> eventData = null)
        {
            // This uses the same StoreType parse as StoreItemClick. A store name that works for a
            // click also works here, and a bad one throws before the open event is sent. Keeping
            // both methods on the same string values keeps clicks and opens grouped under one
            // store type.
            AnalyticsEvent.StoreOpened((StoreType)Enum.Parse(typeof(StoreType), storeType), eventData);
        }
    }
}
