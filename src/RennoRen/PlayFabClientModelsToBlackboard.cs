using System;
using System.Collections.Generic;
using NodeCanvas.Framework;
using PlayFab.ClientModels;

namespace RennoRen
{
  /// <summary>
  /// Copies the client models' fields into Blackboard variables, one overload per model type, so
  /// that behaviour logic can read them by name. Each nested model gets its own child blackboard
  /// under a fixed key. Lists are stored either as lists or as dictionaries keyed by a field. Every
  /// overload shares the name Serialize, so a method group passed to SetOrCreateDict or
  /// SetOrCreateList resolves to the overload for the element type.
  /// </summary>
  public static class PlayFabClientModelsToBlackboard
  {
    /// <summary>
    /// SettingsForUser is passed on without a null check, so a null one throws a
    /// NullReferenceException when its fields are read. A login without info request parameters
    /// has no payload, and then nothing of it is written.
    /// </summary>
    public static void Serialize( Blackboard bb, LoginResult loginResult )
    {
      BlackboardUtils.SetOrCreateValue( bb, "SessionTicket", loginResult.SessionTicket );
      BlackboardUtils.SetOrCreateValue( bb, "PlayFabId", loginResult.PlayFabId );
      BlackboardUtils.SetOrCreateValue( bb, "NewlyCreated", loginResult.NewlyCreated );
      // SettingsForUser goes into a child blackboard, while the login fields sit directly on bb.
      Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "SettingsForUser"), loginResult.SettingsForUser );
      // When LastLoginTime is null, the variable is removed rather than left alone, so a value
      // from an earlier call on the same blackboard does not linger.
      if ( loginResult.LastLoginTime != null )
        BlackboardUtils.SetOrCreateValue( bb, "LastLoginTime", loginResult.LastLoginTime );
      else
        bb.RemoveVariable( "LastLoginTime" );

      /// <summary>
      /// Results for requested info.
      /// </summary>
      if ( loginResult.InfoResultPayload != null )
        Serialize( bb, loginResult.InfoResultPayload );
    }

    public static void Serialize( Blackboard bb, UserSettings userSettings )
    {
      BlackboardUtils.SetOrCreateValue( bb, "NeedsAttribution", userSettings.NeedsAttribution );
    }

    /// <summary>
    /// The payload is written onto the same bb as PlayFabId, not onto a child blackboard.
    /// </summary>
    public static void Serialize(Blackboard bb, GetPlayerCombinedInfoResult getPlayerCombinedInfoResult)
    {
      BlackboardUtils.SetOrCreateValue( bb, "PlayFabId", getPlayerCombinedInfoResult.PlayFabId );
      Serialize( bb, getPlayerCombinedInfoResult.InfoResultPayload );
    }

    /// <summary>
    /// A null section leaves whatever that key held before untouched, so older data can remain
    /// after a later request that did not ask for it. This differs from the nullable scalar fields
    /// elsewhere, which are removed when null.
    /// </summary>
    public static void Serialize( Blackboard bb, GetPlayerCombinedInfoResultPayload getPlayerCombinedInfoResultPayload )
    {
      /// <summary>
      /// Account information for the user. This is always retrieved.
      /// </summary>
      if ( getPlayerCombinedInfoResultPayload.AccountInfo != null )
      {
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb,"AccountInfo"), getPlayerCombinedInfoResultPayload.AccountInfo);
      }

      /// <summary>
      /// The set of items in the users inventory.
      /// </summary>
      if (getPlayerCombinedInfoResultPayload.UserInventory != null)
      {
        var userInventoryDict = new Dictionary< string, ItemInstance >();
        foreach( var itemInstance in getPlayerCombinedInfoResultPayload.UserInventory )
        {
          // Keyed by catalog ItemId, not ItemInstanceId, so when several instances share an ItemId
          // only the last one in the list survives. For example, two potions with ItemId "potion"
          // become a single "potion" entry holding the second instance.
          userInventoryDict[itemInstance.ItemId] = itemInstance;
        }
        BlackboardUtils.SetOrCreateDict(bb, "UserInventory", userInventoryDict, Serialize );
      }

      /// <summary>
      /// Array of virtual currency balance(s) belonging to the player.
      /// </summary>
      if (getPlayerCombinedInfoResultPayload.UserVirtualCurrency != null)
      {
        BlackboardUtils.SetOrCreateDict( bb, "UserVirtualCurrency", getPlayerCombinedInfoResultPayload.UserVirtualCurrency );
        // Recharge times are written only when balances are present, and both are stored as
        // dictionaries keyed by currency code.
        BlackboardUtils.SetOrCreateDict( bb, "UserVirtualCurrencyRechargeTimes", getPlayerCombinedInfoResultPayload.UserVirtualCurrencyRechargeTimes, Serialize );
      }

      /// <summary>
      /// Array of user data that has been set on the account.
      /// </summary>
      if (getPlayerCombinedInfoResultPayload.UserData != null)
      {
        BlackboardUtils.SetOrCreateDict( bb, "UserData", getPlayerCombinedInfoResultPayload.UserData, Serialize );
        // The version is written only together with the data, so it always describes the
        // dictionary stored beside it.
        BlackboardUtils.SetOrCreateValue( bb, "UserDataVersion", getPlayerCombinedInfoResultPayload.UserDataVersion );
      }

      /// <summary>
      /// Array of ReadOnly user data that has been set on the account.
      /// </summary>
      if (getPlayerCombinedInfoResultPayload.UserReadOnlyData != null)
      {
        BlackboardUtils.SetOrCreateDict( bb, "UserReadOnlyData", getPlayerCombinedInfoResultPayload.UserReadOnlyData, Serialize );
        // The same pairing of data and version applies to the read-only data.
        BlackboardUtils.SetOrCreateValue( bb, "UserReadOnlyDataVersion", getPlayerCombinedInfoResultPayload.UserReadOnlyDataVersion );
      }

      /// <summary>
      /// Array of characters owned by the user.
      /// </summary>
      if (getPlayerCombinedInfoResultPayload.CharacterList != null )
      {
        // Convert from list to dictionary of CharacterResults. Convert to { Character.CharacterType: CharacterResult }
        var characterResultDict = new Dictionary< string, CharacterResult >();
        foreach( var characterResult in getPlayerCombinedInfoResultPayload.CharacterList )
        {
          // Keyed by CharacterType rather than CharacterId, so two characters of the same type
          // collapse into one entry and the later one in CharacterList wins.
          characterResultDict[characterResult.CharacterType] = characterResult;
        }
        BlackboardUtils.SetOrCreateDict( bb, "CharacterList", characterResultDict, Serialize );
      }

      if (getPlayerCombinedInfoResultPayload.CharacterInventories != null )
      {
        // Character inventories stay a list in server order; each element gets a blackboard
        // through the CharacterInventory overload.
        BlackboardUtils.SetOrCreateList( bb, "CharacterInventories", getPlayerCombinedInfoResultPayload.CharacterInventories, Serialize );
      }

      // TitleData is stored as one whole value, not expanded into a dictionary like the user data.
      if (getPlayerCombinedInfoResultPayload.TitleData != null )
        BlackboardUtils.SetOrCreateValue( bb, "TitleData", getPlayerCombinedInfoResultPayload.TitleData );

      // Each statistic becomes an element through the StatisticValue overload.
      if (getPlayerCombinedInfoResultPayload.PlayerStatistics != null )
        BlackboardUtils.SetOrCreateList( bb, "PlayerStatistics", getPlayerCombinedInfoResultPayload.PlayerStatistics, Serialize );
    }

    /// <summary>
    /// Only TitleInfo is required here; it has no null check. The linked-account sections are added
    /// only when present, and a missing one keeps any earlier child blackboard.
    /// </summary>
    public static void Serialize(Blackboard bb, UserAccountInfo userAccountInfo)
    {
			/// <summary>
			/// Unique PlayFab assigned ID for a user
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "PlayFabId", userAccountInfo.PlayFabId );

			/// <summary>
			/// Timestamp indicating when the user account was created
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Created", userAccountInfo.Created );

      BlackboardUtils.SetOrCreateValue( bb, "Username", userAccountInfo.Username );
      // A null TitleInfo throws inside the UserTitleInfo overload.
      Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "TitleInfo"), userAccountInfo.TitleInfo );
      if ( userAccountInfo.FacebookInfo != null )
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "FacebookInfo"), userAccountInfo.FacebookInfo );
      if ( userAccountInfo.IosDeviceInfo != null )
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "IosDeviceInfo"), userAccountInfo.IosDeviceInfo );
      if ( userAccountInfo.AndroidDeviceInfo != null )
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "AndroidDeviceInfo"), userAccountInfo.AndroidDeviceInfo );
    }

    /// <summary>
    /// Nullable timestamps and the ban flag are removed when null, so a null here reads as a
    /// missing variable rather than a default.
    /// </summary>
    public static void Serialize(Blackboard bb, UserTitleInfo userTitleInfo)
    {
			/// <summary>
			/// Name displayed for Game Manager website
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "DisplayName", userTitleInfo.DisplayName );

			/// <summary>
			/// Timestamp indicating when the user account was created
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Created", userTitleInfo.Created );

			/// <summary>
			/// (optional) Timestamp indicating when the user last logged into the title
			/// </summary>
			if ( userTitleInfo.LastLogin != null )
        BlackboardUtils.SetOrCreateValue( bb, "LastLogin", userTitleInfo.LastLogin );
      else
        bb.RemoveVariable( "LastLogin" );

			/// <summary>
			/// (optional) Timestamp indicating when the user first logged into the title
			/// </summary>
			if ( userTitleInfo.FirstLogin != null )
        BlackboardUtils.SetOrCreateValue( bb, "FirstLogin", userTitleInfo.FirstLogin );
      else
        bb.RemoveVariable( "FirstLogin" );

			/// <summary>
			/// (optional) Determines whether the player is banned or not, null means no info loaded yet
			/// </summary>
			if ( userTitleInfo.isBanned != null )
        BlackboardUtils.SetOrCreateValue( bb, "isBanned", userTitleInfo.isBanned );
      else
        bb.RemoveVariable( "isBanned" );
    }

    public static void Serialize( Blackboard bb, UserFacebookInfo userFacebookInfo )
    {
			/// <summary>
			/// Unique Facebook identifier for a user
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "FacebookId", userFacebookInfo.FacebookId );

			/// <summary>
			/// (optional) Facebook full name
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "FullName", userFacebookInfo.FullName );
    }

    public static void Serialize( Blackboard bb, UserIosDeviceInfo userIosDeviceInfo )
    {
			/// <summary>
			/// (optional) Identifier of the Apple account which was linked. If Game Manager Settings has "Require secure linking" enabled, this value will not be set
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "IosDeviceId", userIosDeviceInfo.IosDeviceId );
    }

    public static void Serialize( Blackboard bb, UserAndroidDeviceInfo userAndroidDeviceInfo )
    {
			/// <summary>
			/// (optional) Identifier of the Google Play account which was linked. If Game Manager Settings has "Require secure linking" enabled, this value will not be set
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "AndroidDeviceId", userAndroidDeviceInfo.AndroidDeviceId );
    }

    /// <summary>
    /// Nullable fields are removed when null. Reference fields such as Annotation or UnitCurrency
    /// are written even when null.
    /// </summary>
    public static void Serialize(Blackboard bb, ItemInstance itemInstance)
    {
			/// <summary>
			/// Catalog ID of the item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "ItemId", itemInstance.ItemId );

      /// <summary>
      /// unique instance identifier of the item
      /// </summary>
      BlackboardUtils.SetOrCreateValue( bb, "ItemInstanceId", itemInstance.ItemInstanceId );

			/// <summary>
			/// Class name for the catalog item (if any)
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "ItemClass", itemInstance.ItemClass );

			/// <summary>
			/// Timestamp for when this instance was purchased
			/// </summary>
			if ( itemInstance.PurchaseDate != null )
				BlackboardUtils.SetOrCreateValue( bb, "PurchaseDate", itemInstance.PurchaseDate );
      else
        bb.RemoveVariable( "PurchaseDate" );

			/// <summary>
			/// (optional) Timestamp for when this instance will expire
			/// </summary>
			if ( itemInstance.Expiration != null )
				BlackboardUtils.SetOrCreateValue( bb, "Expiration", itemInstance.Expiration );
      else
        bb.RemoveVariable( "Expiration" );

			/// <summary>
			/// (optional) How many times this item can be used.
			/// </summary>
			if ( itemInstance.RemainingUses != null )
				BlackboardUtils.SetOrCreateValue( bb, "RemainingUses", itemInstance.RemainingUses );
      else
        bb.RemoveVariable( "RemainingUses" );

			/// <summary>
			/// (optional) Number of uses that were added or removed to this item in this call
			/// </summary>
			if ( itemInstance.UsesIncrementedBy != null )
				BlackboardUtils.SetOrCreateValue( bb, "UsesIncrementedBy", itemInstance.UsesIncrementedBy );
      else
        bb.RemoveVariable( "UsesIncrementedBy" );

			/// <summary>
			///(optional) Free-form text field for game manager to provide additional information
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Annotation", itemInstance.Annotation );

			/// <summary>
			/// Catalog version for the catalog item (if any)
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "CatalogVersion", itemInstance.CatalogVersion );

			/// <summary>
			/// Unique PlayFab assigned ID for a group that contains the item, if this is an item in a group
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "BundleParent", itemInstance.BundleParent );
      // DisplayName, BundleContents and CustomData are copied as whole values.
      BlackboardUtils.SetOrCreateValue( bb, "DisplayName", itemInstance.DisplayName );

			/// <summary>
			/// (optional) Currency type for the cost of the catalog item. Not available when isBundle==true.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "UnitCurrency", itemInstance.UnitCurrency );

			/// <summary>
			/// (optional) Cost of the catalog item in the given currency. Not available when isBundle==true.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "UnitPrice", itemInstance.UnitPrice );

      BlackboardUtils.SetOrCreateValue( bb, "BundleContents", itemInstance.BundleContents );
      BlackboardUtils.SetOrCreateValue( bb, "CustomData", itemInstance.CustomData );
    }

    public static void Serialize( Blackboard bb, VirtualCurrencyRechargeTime virtualCurrencyRechargeTime )
    {
			/// <summary>
			/// Time remaining (in seconds) before the next recharge increment of the virtual currency
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "SecondsToRecharge", virtualCurrencyRechargeTime.SecondsToRecharge );

			/// <summary>
			/// Time (in UTC) that the virtual currency will begin to recharge
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "RechargeTime", virtualCurrencyRechargeTime.RechargeTime );

			/// <summary>
			/// Maximum value to which the regenerating currency will automatically increment. Note that it can exceed this value through use of the AddUserVirtualCurrency API call.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "RechargeMax", virtualCurrencyRechargeTime.RechargeMax );
    }

    /// <summary>
    /// Permission is removed when null so that a stale setting is not kept.
    /// </summary>
    public static void Serialize(Blackboard bb, UserDataRecord userDataRecord)
    {
			/// <summary>
			/// Data stored for the specified user data key
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Value", userDataRecord.Value );

			/// <summary>
			/// Timestamp for when this data was last updated.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "LastUpdated", userDataRecord.LastUpdated );

			/// <summary>
			/// (optional) Indicates whether this data can be read by all users (public) or only the user (private). This is used for GetUserData requests being made by one player about another player.
			/// </summary>
			if ( userDataRecord.Permission != null )
        BlackboardUtils.SetOrCreateValue( bb, "Permission", userDataRecord.Permission );
      else
        bb.RemoveVariable( "Permission" );
    }

    /// <summary>
    /// CharacterName is always written, keeping the same keys as the GrantCharacterToUserResult
    /// overload.
    /// </summary>
    public static void Serialize(Blackboard bb, CharacterResult characterResult)
    {
      // Unique PlayFab assigned ID for a specific character owned by a user
      BlackboardUtils.SetOrCreateValue( bb, "CharacterId", characterResult.CharacterId );
      BlackboardUtils.SetOrCreateValue( bb, "CharacterName", characterResult.CharacterName );
      BlackboardUtils.SetOrCreateValue( bb, "CharacterType", characterResult.CharacterType );
    }

    public static void Serialize(Blackboard bb, GrantCharacterToUserResult grantCharacterToUserResult)
    {
			/// <summary>
			/// Unique PlayFab assigned ID for a specific character owned by a user
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "CharacterId", grantCharacterToUserResult.CharacterId );

      // The character name is not returned by the GrantCharacterToUserResult. It can be obtained from the
      // GetCatalogItemsResult.
      BlackboardUtils.SetOrCreateValue( bb, "CharacterName", string.Empty );

			/// <summary>
			/// Catalog type for the character
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "CharacterType", grantCharacterToUserResult.CharacterType );
    }

    /// <summary>
    /// Inventory is a list, keeping duplicates and order, unlike the user inventory dictionary.
    /// </summary>
    public static void Serialize(Blackboard bb, CharacterInventory characterInventory)
    {
			/// <summary>
			/// Unique PlayFab assigned ID for a specific character owned by a user
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "CharacterId", characterInventory.CharacterId );

			/// <summary>
			/// Array of inventory items belonging to the character
			/// </summary>
			BlackboardUtils.SetOrCreateList( bb, "Inventory", characterInventory.Inventory, Serialize );
    }

    /// <summary>
    /// The result becomes a dictionary keyed by ItemId under "Catalog".
    /// </summary>
    public static void Serialize(Blackboard bb, GetCatalogItemsResult getCatalogItemsResult)
    {
      var catalogDict = new Dictionary<string, CatalogItem>();
      foreach( var catalogItem in getCatalogItemsResult.Catalog )
      {
        // A duplicate ItemId overwrites the earlier entry, so the last one wins. Catalog must be
        // non-null, because a null Catalog throws in the foreach.
        catalogDict[catalogItem.ItemId] = catalogItem;
      }
      BlackboardUtils.SetOrCreateDict( bb, "Catalog", catalogDict, Serialize );
    }

    /// <summary>
    /// The price maps, tags and custom data are stored as whole values. Consumable, Container and
    /// Bundle get child blackboards only when present, and an absent one keeps any earlier child.
    /// </summary>
    public static void Serialize(Blackboard bb, CatalogItem catalogItem)
    {
			/// <summary>
			/// Unique identifier of this item (shared by other instances)
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "ItemId", catalogItem.ItemId );

			/// <summary>
			/// The class name given to this item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "ItemClass", catalogItem.ItemClass );

			/// <summary>
			/// The catalog this item belongs to
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "CatalogVersion", catalogItem.CatalogVersion );

			/// <summary>
			/// The display name of this item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "DisplayName", catalogItem.DisplayName );

			/// <summary>
			/// The display description of this item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Description", catalogItem.Description );

			/// <summary>
			/// A mapping of VC to price for this item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "VirtualCurrencyPrices", catalogItem.VirtualCurrencyPrices );

			/// <summary>
			/// A mapping of real money to price index for this item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "RealCurrencyPrices", catalogItem.RealCurrencyPrices );

			/// <summary>
			/// A list of tags that are associated with this item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Tags", catalogItem.Tags );

			/// <summary>
			/// Custom data properties associated with this item
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "CustomData", catalogItem.CustomData );

      // These three sections are optional per item, so readers must check that they exist.
      if (catalogItem.Consumable != null)
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "Consumable"), catalogItem.Consumable);
      if (catalogItem.Container != null)
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "Container"), catalogItem.Container);
      if (catalogItem.Bundle != null)
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "Bundle"), catalogItem.Bundle);

      BlackboardUtils.SetOrCreateValue( bb, "CanBecomeCharacter", catalogItem.CanBecomeCharacter );

			BlackboardUtils.SetOrCreateValue( bb, "IsStackable", catalogItem.IsStackable );

			BlackboardUtils.SetOrCreateValue( bb, "IsTradable", catalogItem.IsTradable );

			/// <summary>
			/// URL to the item image. For Facebook purchase, this size must be at least 1024x1024.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "ItemImageUrl", catalogItem.ItemImageUrl );

			/// <summary>
			/// Indicates whether a limited edition item is available. If true, the item is not available (or limited edition items)
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "IsLimitedEdition", catalogItem.IsLimitedEdition );

			/// <summary>
			/// The initial count for a limited edition item. If a limited edition item has more than 2,147,483,647 initial items available, the method will return failure and the title will be asked to reduce the number of total items available.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "InitialLimitedEditionCount", catalogItem.InitialLimitedEditionCount );
    }

    /// <summary>
    /// Each of the three fields is copied as a single value.
    /// </summary>
    public static void Serialize(Blackboard bb, CatalogItemConsumableInfo catalogItemConsumableInfo)
    {
      /// <summary>
      /// Number of times this object can be used, after which it will be removed from the player inventory.
      /// </summary>
      BlackboardUtils.SetOrCreateValue( bb, "UsageCount", catalogItemConsumableInfo.UsageCount );

      /// <summary>
      /// Duration in seconds for how long the item will remain in the player inventory - once elapsed, the item will be removed
      /// </summary>
      BlackboardUtils.SetOrCreateValue( bb, "UsagePeriod", catalogItemConsumableInfo.UsagePeriod );

      /// <summary>
      /// All inventory items of the same group can be consumed simultaneously
      /// </summary>
      BlackboardUtils.SetOrCreateValue( bb, "UsagePeriodGroup", catalogItemConsumableInfo.UsagePeriodGroup );
    }

    /// <summary>
    /// Container contents are stored as whole values, not expanded into blackboards.
    /// </summary>
    public static void Serialize(Blackboard bb, CatalogItemContainerInfo catalogItemContainerInfo)
    {
      BlackboardUtils.SetOrCreateValue( bb, "KeyItemId", catalogItemContainerInfo.KeyItemId );
      BlackboardUtils.SetOrCreateValue( bb, "ItemContents", catalogItemContainerInfo.ItemContents );
      BlackboardUtils.SetOrCreateValue( bb, "ResultTableContents", catalogItemContainerInfo.ResultTableContents );
      BlackboardUtils.SetOrCreateValue( bb, "VirtualCurrencyContents", catalogItemContainerInfo.VirtualCurrencyContents );
    }

    /// <summary>
    /// Bundle contents are likewise stored as whole values.
    /// </summary>
    public static void Serialize(Blackboard bb, CatalogItemBundleInfo catalogItemBundleInfo)
    {
      BlackboardUtils.SetOrCreateValue( bb, "BundledItems", catalogItemBundleInfo.BundledItems );
      BlackboardUtils.SetOrCreateValue( bb, "BundledResultTables", catalogItemBundleInfo.BundledResultTables );
      BlackboardUtils.SetOrCreateValue( bb, "BundledVirtualCurrencies", catalogItemBundleInfo.BundledVirtualCurrencies );
    }

    /// <summary>
    /// The keys match the StatisticUpdate overload, so the same readers work for both.
    /// </summary>
    public static void Serialize(Blackboard bb, StatisticValue statisticValue)
    {
			/// <summary>
			/// Unique name of the statistic
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "StatisticName", statisticValue.StatisticName );

			/// <summary>
			/// Current value of the statistic for the player
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Value", statisticValue.Value );

			/// <summary>
			/// Version of the statistic when the statistic was retrieved. New versions are generated if the statistic definition has changed in such a way that the old statistics are no longer relevant
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Version", statisticValue.Version );
    }

    /// <summary>
    /// Uses the same three keys as StatisticValue, so an update can be written where a statistic
    /// was read.
    /// </summary>
    public static void Serialize(Blackboard bb, StatisticUpdate statisticUpdate)
    {
      BlackboardUtils.SetOrCreateValue( bb, "StatisticName", statisticUpdate.StatisticName );
      BlackboardUtils.SetOrCreateValue( bb, "Value", statisticUpdate.Value );
      BlackboardUtils.SetOrCreateValue( bb, "Version", statisticUpdate.Version );
    }
    
    /// <summary>
    /// Profile is added only when present, and an absent profile keeps any earlier child
    /// blackboard.
    /// </summary>
    public static void Serialize(Blackboard bb, PlayerLeaderboardEntry playerLeaderboardEntry)
    {
			/// <summary>
			/// PlayFab unique identifier of the player associated with this entry.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "PlayFabId", playerLeaderboardEntry.PlayFabId );

			/// <summary>
			/// Title-specific display name of the player associated with this entry.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "DisplayName", playerLeaderboardEntry.DisplayName );

			/// <summary>
			/// Numerical value of the statistic for the player for this leaderboard.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "StatValue", playerLeaderboardEntry.StatValue );

			/// <summary>
			/// Position of the player relative to others on the leaderboard (0 = first place, 1 = second place, etc.)
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Position", playerLeaderboardEntry.Position );

			/// <summary>
			/// (optional) Player profile, if requested.
			/// </summary>
			if (playerLeaderboardEntry.Profile != null)
        Serialize(BlackboardUtils.GetOrCreateBlackboard(bb, "Profile"), playerLeaderboardEntry.Profile);
    }

    /// <summary>
    /// Only these three profile fields are copied.
    /// </summary>
    public static void Serialize(Blackboard bb, PlayerProfileModel profile)
    {
      /// <summary>
      /// PlayFab account identifier of the player
      /// </summary>
      BlackboardUtils.SetOrCreateValue( bb, "PlayerId", profile.PlayerId );
      // DisplayName and AvatarUrl are written even when null.
      BlackboardUtils.SetOrCreateValue( bb, "DisplayName", profile.DisplayName );
      BlackboardUtils.SetOrCreateValue( bb, "AvatarUrl", profile.AvatarUrl );
    }

    /// <summary>
    /// Each entry becomes an element through the PlayerLeaderboardEntry overload, keeping the
    /// server's order.
    /// </summary>
    public static void Serialize(Blackboard bb, GetLeaderboardResult result)
    {
			/// <summary>
			/// The requested leaderboard.
			/// </summary>
			BlackboardUtils.SetOrCreateList( bb, "Leaderboard", result.Leaderboard, Serialize );

			/// <summary>
			/// The version of the leaderboard.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Version", result.Version );

			/// <summary>
			/// The time that the leaderboard will reset (if applicable).
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "NextReset", result.NextReset );
    }

    /// <summary>
    /// Same layout as the GetLeaderboardResult overload, so the same readers work for both.
    /// </summary>
    public static void Serialize(Blackboard bb, GetLeaderboardAroundPlayerResult result )
    {
			/// <summary>
			/// The requested leaderboard.
			/// </summary>
			BlackboardUtils.SetOrCreateList( bb, "Leaderboard", result.Leaderboard, Serialize );

			/// <summary>
			/// The version of the leaderboard.
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "Version", result.Version );

			/// <summary>
			/// The time that the leaderboard will reset (if applicable).
			/// </summary>
			BlackboardUtils.SetOrCreateValue( bb, "NextReset", result.NextReset );
    }

    /// <summary>
    /// Updates one balance in place instead of rewriting the whole currency dictionary.
    /// </summary>
    public static void Serialize( Blackboard bb, ModifyUserVirtualCurrencyResult result )
    {
      // The path is built from the currency code. For example, currency "GD" gives
      // "InfoResultPayload/UserVirtualCurrency/GD". Only that one balance is replaced, and the
      // variable is typed int to match Balance.
      string path = string.Format("InfoResultPayload/UserVirtualCurrency/{0}", result.VirtualCurrency);
      // The variable is typed int, so any other variable already at this path must also hold an
      // int.
      var vcVar = BlackboardUtils.GetOrCreateVariable<int>( bb, path );
      vcVar.value = result.Balance;
    }

    /// <summary>
    /// Copies the error fields flat onto bb. ErrorDetails and CustomData are stored as whole
    /// values.
    /// </summary>
    public static void Serialize(Blackboard bb, PlayFab.PlayFabError error)
    {
      // The numeric code and the status text are kept side by side.
      BlackboardUtils.SetOrCreateValue( bb, "HttpCode", error.HttpCode );
      BlackboardUtils.SetOrCreateValue( bb, "HttpStatus", error.HttpStatus );
      BlackboardUtils.SetOrCreateValue( bb, "Error", error.Error );
      BlackboardUtils.SetOrCreateValue( bb, "ErrorMessage", error.ErrorMessage );
      BlackboardUtils.SetOrCreateValue( bb, "ErrorDetails", error.ErrorDetails );
      BlackboardUtils.SetOrCreateValue( bb, "CustomData", error.CustomData );
    }
  }
}
