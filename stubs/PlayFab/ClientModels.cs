// Stand-in for the PlayFab client SDK: client models (only the classes and fields the game uses).
using System;
using System.Collections.Generic;
using PlayFab.SharedModels;

namespace PlayFab.ClientModels
{
    public enum UserDataPermission
    {
        Private,
        Public,
    }

    // ---- Login and combined info ----

    public class GetPlayerCombinedInfoRequestParams
    {
        public bool GetUserAccountInfo;
        public bool GetUserInventory;
        public bool GetUserVirtualCurrency;
        public bool GetUserData;
        public List<string> UserDataKeys;
        public bool GetUserReadOnlyData;
        public List<string> UserReadOnlyDataKeys;
        public bool GetCharacterInventories;
        public bool GetCharacterList;
        public bool GetTitleData;
        public List<string> TitleDataKeys;
        public bool GetPlayerStatistics;
        public List<string> PlayerStatisticNames;
        public bool GetPlayerProfile;
    }

    public class GetPlayerCombinedInfoResultPayload
    {
        public UserAccountInfo AccountInfo;
        public List<ItemInstance> UserInventory;
        public Dictionary<string, int> UserVirtualCurrency;
        public Dictionary<string, VirtualCurrencyRechargeTime> UserVirtualCurrencyRechargeTimes;
        public Dictionary<string, UserDataRecord> UserData;
        public uint UserDataVersion;
        public Dictionary<string, UserDataRecord> UserReadOnlyData;
        public uint UserReadOnlyDataVersion;
        public List<CharacterResult> CharacterList;
        public List<CharacterInventory> CharacterInventories;
        public Dictionary<string, string> TitleData;
        public List<StatisticValue> PlayerStatistics;
    }

    public class LoginWithAndroidDeviceIDRequest : PlayFabRequestCommon
    {
        public string TitleId;
        public string AndroidDeviceId;
        public string OS;
        public string AndroidDevice;
        public bool? CreateAccount;
        public GetPlayerCombinedInfoRequestParams InfoRequestParameters;
    }

    public class UserSettings
    {
        public bool NeedsAttribution;
    }

    /// <summary>
    /// The PlayFab SDK's LoginResult also carries an EntityToken, which this stub leaves out.
    /// </summary>
    public class LoginResult : PlayFabResultCommon
    {
        public string SessionTicket;
        public string PlayFabId;
        public bool NewlyCreated;
        public UserSettings SettingsForUser;
        public DateTime? LastLoginTime;
        public GetPlayerCombinedInfoResultPayload InfoResultPayload;
    }

    public class GetPlayerCombinedInfoRequest : PlayFabRequestCommon
    {
        public string PlayFabId;
        public GetPlayerCombinedInfoRequestParams InfoRequestParameters;
    }

    public class GetPlayerCombinedInfoResult : PlayFabResultCommon
    {
        public string PlayFabId;
        public GetPlayerCombinedInfoResultPayload InfoResultPayload;
    }

    public class UserAccountInfo
    {
        public string PlayFabId;
        public DateTime Created;
        public string Username;
        public UserTitleInfo TitleInfo;
        public UserFacebookInfo FacebookInfo;
        public UserIosDeviceInfo IosDeviceInfo;
        public UserAndroidDeviceInfo AndroidDeviceInfo;
    }

    public class UserTitleInfo
    {
        public string DisplayName;
        public DateTime Created;
        public DateTime? LastLogin;
        public DateTime? FirstLogin;
        public bool? isBanned;
    }

    public class UserFacebookInfo
    {
        public string FacebookId;
        public string FullName;
    }

    public class UserIosDeviceInfo
    {
        public string IosDeviceId;
    }

    public class UserAndroidDeviceInfo
    {
        public string AndroidDeviceId;
    }

    public class PlayerProfileModel
    {
        public string PlayerId;
        public string DisplayName;
        public string AvatarUrl;
    }

    // ---- Inventory, currency, user data, characters ----

    public class ItemInstance
    {
        public string ItemId;
        public string ItemInstanceId;
        public string ItemClass;
        public DateTime? PurchaseDate;
        public DateTime? Expiration;
        public int? RemainingUses;
        public int? UsesIncrementedBy;
        public string Annotation;
        public string CatalogVersion;
        public string BundleParent;
        public string DisplayName;
        public string UnitCurrency;
        public uint UnitPrice;
        public List<string> BundleContents;
        public Dictionary<string, string> CustomData;
    }

    public class VirtualCurrencyRechargeTime
    {
        public int SecondsToRecharge;
        public DateTime RechargeTime;
        public int RechargeMax;
    }

    public class UserDataRecord
    {
        public string Value;
        public DateTime LastUpdated;
        public UserDataPermission? Permission;
    }

    public class CharacterResult
    {
        public string CharacterId;
        public string CharacterName;
        public string CharacterType;
    }

    public class CharacterInventory
    {
        public string CharacterId;
        public List<ItemInstance> Inventory;
    }

    public class GrantCharacterToUserRequest : PlayFabRequestCommon
    {
        public string CatalogVersion;
        public string ItemId;
        public string CharacterName;
    }

    public class GrantCharacterToUserResult : PlayFabResultCommon
    {
        public string CharacterId;
        public string CharacterType;
        public bool Result;
    }

    public class AddUserVirtualCurrencyRequest : PlayFabRequestCommon
    {
        public string VirtualCurrency;
        public int Amount;
    }

    /// <summary>
    /// The SDK's result also reports BalanceChange and PlayFabId, while this stub has only the
    /// currency and the new balance.
    /// </summary>
    public class ModifyUserVirtualCurrencyResult : PlayFabResultCommon
    {
        public string VirtualCurrency;
        public int Balance;
    }

    public class UpdateUserDataRequest : PlayFabRequestCommon
    {
        public Dictionary<string, string> Data;
        public List<string> KeysToRemove;
        public UserDataPermission? Permission;
    }

    /// <summary>
    /// This is empty in this stub, while the SDK's UpdateUserDataResult returns the new
    /// DataVersion.
    /// </summary>
    public class UpdateUserDataResult : PlayFabResultCommon
    {
    }

    public class UpdateUserTitleDisplayNameRequest : PlayFabRequestCommon
    {
        public string DisplayName;
    }

    /// <summary>
    /// This is empty here, while the SDK's result echoes the DisplayName that was set.
    /// </summary>
    public class UpdateUserTitleDisplayNameResult : PlayFabResultCommon
    {
    }

    // ---- Catalog and purchases ----

    public class GetCatalogItemsRequest : PlayFabRequestCommon
    {
        public string CatalogVersion;
    }

    public class GetCatalogItemsResult : PlayFabResultCommon
    {
        public List<CatalogItem> Catalog;
    }

    public class CatalogItem
    {
        public string ItemId;
        public string ItemClass;
        public string CatalogVersion;
        public string DisplayName;
        public string Description;
        public Dictionary<string, uint> VirtualCurrencyPrices;
        public Dictionary<string, uint> RealCurrencyPrices;
        public List<string> Tags;
        public string CustomData;
        public CatalogItemConsumableInfo Consumable;
        public CatalogItemContainerInfo Container;
        public CatalogItemBundleInfo Bundle;
        public bool CanBecomeCharacter;
        public bool IsStackable;
        public bool IsTradable;
        public string ItemImageUrl;
        public bool IsLimitedEdition;
        public int InitialLimitedEditionCount;
    }

    public class CatalogItemConsumableInfo
    {
        public uint? UsageCount;
        public uint? UsagePeriod;
        public string UsagePeriodGroup;
    }

    public class CatalogItemContainerInfo
    {
        public string KeyItemId;
        public List<string> ItemContents;
        public List<string> ResultTableContents;
        public Dictionary<string, uint> VirtualCurrencyContents;
    }

    public class CatalogItemBundleInfo
    {
        public List<string> BundledItems;
        public List<string> BundledResultTables;
        public Dictionary<string, uint> BundledVirtualCurrencies;
    }

    public class PurchaseItemRequest : PlayFabRequestCommon
    {
        public string ItemId;
        public string VirtualCurrency;
        public int Price;
        public string CatalogVersion;
        public string StoreId;
        public string CharacterId;
    }

    public class PurchaseItemResult : PlayFabResultCommon
    {
        public List<ItemInstance> Items;
    }

    public class ItemPurchaseRequest
    {
        public string Annotation;
        public string ItemId;
        public uint Quantity;
    }

    public class StartPurchaseRequest : PlayFabRequestCommon
    {
        public string CatalogVersion;
        public string StoreId;
        public List<ItemPurchaseRequest> Items;
    }

    /// <summary>
    /// This is empty in this stub, while the SDK's StartPurchaseResult returns the OrderId, the
    /// order's contents and its payment options.
    /// </summary>
    public class StartPurchaseResult : PlayFabResultCommon
    {
    }

    public class ValidateGooglePlayPurchaseRequest : PlayFabRequestCommon
    {
        public string CurrencyCode;
        public uint? PurchasePrice;
        public string ReceiptJson;
        public string Signature;
    }

    public class ValidateGooglePlayPurchaseResult : PlayFabResultCommon
    {
    }

    // ---- Statistics and leaderboards ----

    public class StatisticValue
    {
        public string StatisticName;
        public int Value;
        public uint Version;
    }

    public class StatisticUpdate
    {
        public string StatisticName;
        public int Value;
        public uint? Version;
    }

    public class UpdatePlayerStatisticsRequest : PlayFabRequestCommon
    {
        public List<StatisticUpdate> Statistics;
    }

    public class UpdatePlayerStatisticsResult : PlayFabResultCommon
    {
    }

    public class UpdateCharacterStatisticsRequest : PlayFabRequestCommon
    {
        public string CharacterId;
        public Dictionary<string, int> CharacterStatistics;
    }

    public class UpdateCharacterStatisticsResult : PlayFabResultCommon
    {
    }

    public class PlayerLeaderboardEntry
    {
        public string PlayFabId;
        public string DisplayName;
        public int StatValue;
        public int Position;
        public PlayerProfileModel Profile;
    }

    public class GetLeaderboardRequest : PlayFabRequestCommon
    {
        public string StatisticName;
        public int StartPosition;
        public int? MaxResultsCount;
    }

    public class GetLeaderboardResult : PlayFabResultCommon
    {
        public List<PlayerLeaderboardEntry> Leaderboard;
        public int Version;
        public DateTime? NextReset;
    }

    public class GetLeaderboardAroundPlayerRequest : PlayFabRequestCommon
    {
        public string StatisticName;
        public int? MaxResultsCount;
    }

    public class GetLeaderboardAroundPlayerResult : PlayFabResultCommon
    {
        public List<PlayerLeaderboardEntry> Leaderboard;
        public int Version;
        public DateTime? NextReset;
    }

    // ---- Cloud script ----

    public class ExecuteCloudScriptRequest : PlayFabRequestCommon
    {
        public string FunctionName;
        public object FunctionParameter;
    }

    /// <summary>
    /// The SDK's result also carries the script's Error and Logs, which this stub does not have.
    /// </summary>
    public class ExecuteCloudScriptResult : PlayFabResultCommon
    {
        public string FunctionName;
        public object FunctionResult;
    }
}
