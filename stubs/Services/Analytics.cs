// Stand-in for UnityEngine.Analytics.Experimental (Unity Analytics standard events): each event is recorded with its data.
using System.Collections.Generic;

namespace UnityEngine.Analytics.Experimental
{
    public enum AnalyticsResult
    {
        /// <summary>
        /// Unity's result enum also has failure values, such as analytics disabled, not initialized
        /// and invalid data. Here Ok is the only value, and every call returns it.
        /// </summary>
        Ok
    }

    public enum AcquisitionType
    {
        Hard,
        Virtual,
        Free
    }

    public enum StoreType
    {
        Soft,
        Premium
    }

    public sealed class RecordedEvent
    {
        public readonly string name;
        public readonly Dictionary<string, object> data;

        internal RecordedEvent(string name, Dictionary<string, object> data)
        {
            this.name = name;
            this.data = data;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var pair in data)
            {
                parts.Add(pair.Key + "=" + pair.Value);
            }
            return name + " {" + string.Join(", ", parts) + "}";
        }
    }

    // Every event sent, in order: its standard name and its data (the named arguments that were
    // given, then the eventData entries).
    public static class AnalyticsEvent
    {
        /// <summary>
        /// Events are kept here in the order they were sent and never leave the process, unlike
        /// Unity, which sends them to its analytics service. Nothing in this class ever clears the
        /// list.
        /// </summary>
        public static readonly List<RecordedEvent> events = new List<RecordedEvent>();

        private static AnalyticsResult Record(string name, IDictionary<string, object> eventData, params (string key, object value)[] arguments)
        {
            var data = new Dictionary<string, object>();
            foreach (var (key, value) in arguments)
            {
                if (value != null)
                {
                    data[key] = value;
                }
            }
            if (eventData != null)
            {
                foreach (var pair in eventData)
                {
                    if (!data.ContainsKey(pair.Key))
                    {
                        data[pair.Key] = pair.Value;
                    }
                }
            }
            events.Add(new RecordedEvent(name, data));
            return AnalyticsResult.Ok;
        }

        public static AnalyticsResult Custom(string eventName, IDictionary<string, object> eventData = null)
            => Record(eventName, eventData);

        public static AnalyticsResult AdComplete(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
            => Record("ad_complete", eventData, ("rewarded", rewarded), ("network", advertisingNetwork), ("placement_id", placementId));

        public static AnalyticsResult AdOffer(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
            => Record("ad_offer", eventData, ("rewarded", rewarded), ("network", advertisingNetwork), ("placement_id", placementId));

        public static AnalyticsResult AdSkip(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
            => Record("ad_skip", eventData, ("rewarded", rewarded), ("network", advertisingNetwork), ("placement_id", placementId));

        public static AnalyticsResult AdStart(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
            => Record("ad_start", eventData, ("rewarded", rewarded), ("network", advertisingNetwork), ("placement_id", placementId));

        public static AnalyticsResult PostAdAction(bool rewarded, string advertisingNetwork = null, string placementId = null, IDictionary<string, object> eventData = null)
            => Record("post_ad_action", eventData, ("rewarded", rewarded), ("network", advertisingNetwork), ("placement_id", placementId));

        public static AnalyticsResult FirstInteraction(string actionId = null, IDictionary<string, object> eventData = null)
            => Record("first_interaction", eventData, ("action_id", actionId));

        public static AnalyticsResult GameOver(int levelIndex, string levelName = null, IDictionary<string, object> eventData = null)
            => Record("game_over", eventData, ("level_index", levelIndex), ("level_name", levelName));

        public static AnalyticsResult GameStart(IDictionary<string, object> eventData = null)
            => Record("game_start", eventData);

        public static AnalyticsResult IAPTransaction(string transactionContext, float price, string itemId, string itemType = null, string level = null, string transactionId = null, IDictionary<string, object> eventData = null)
            => Record("iap_transaction", eventData, ("transaction_context", transactionContext), ("price", price), ("item_id", itemId), ("item_type", itemType), ("level", level), ("transaction_id", transactionId));

        public static AnalyticsResult ItemAcquired(AcquisitionType currencyType, string transactionContext, float amount, string itemId, float balance, string itemType = null, string level = null, string transactionId = null, IDictionary<string, object> eventData = null)
            => Record("item_acquired", eventData, ("currency_type", currencyType), ("transaction_context", transactionContext), ("amount", amount), ("item_id", itemId), ("balance", balance), ("item_type", itemType), ("level", level), ("transaction_id", transactionId));

        public static AnalyticsResult ItemSpent(AcquisitionType currencyType, string transactionContext, float amount, string itemId, float balance, string itemType = null, string level = null, string transactionId = null, IDictionary<string, object> eventData = null)
            => Record("item_spent", eventData, ("currency_type", currencyType), ("transaction_context", transactionContext), ("amount", amount), ("item_id", itemId), ("balance", balance), ("item_type", itemType), ("level", level), ("transaction_id", transactionId));

        public static AnalyticsResult ScreenVisit(string screenName, IDictionary<string, object> eventData = null)
            => Record("screen_visit", eventData, ("screen_name", screenName));

        public static AnalyticsResult StoreItemClick(StoreType storeType, string itemId, string itemName = null, IDictionary<string, object> eventData = null)
            => Record("store_item_click", eventData, ("type", storeType), ("item_id", itemId), ("item_name", itemName));

        public static AnalyticsResult StoreOpened(StoreType storeType, IDictionary<string, object> eventData = null)
            => Record("store_opened", eventData, ("type", storeType));
    }
}
