// Stand-in for the game's PlayFab title (server): its data file (title data, catalogs, drop tables,
// statistic settings, players), the accounts, and what each client call and cloud function does to them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PlayFab.ClientModels;

namespace PlayFab
{
    /// <summary>How a statistic update combines with the stored value.</summary>
    public enum PlayFabAggregation
    {
        Last,
        Sum,
        Max,
        Min,
    }

    public class PlayFabStatisticDefinition
    {
        public PlayFabAggregation Aggregation;
        public uint Version;
    }

    /// <summary>A player's value of one statistic, and the player's position just before its last update (-1: none).</summary>
    public class PlayFabPlayerStatistic
    {
        public int Value;
        public uint Version;
        public int PreviousPosition = -1;
    }

    public class PlayFabCharacter
    {
        public string CharacterId;
        public string CharacterName;
        public string CharacterType;
        public Dictionary<string, int> Statistics = new Dictionary<string, int>();
        public List<ItemInstance> Inventory = new List<ItemInstance>();
    }

    public class PlayFabAccount
    {
        public string PlayFabId;
        public string DeviceId;
        public string DisplayName;
        public DateTime Created;
        public DateTime? FirstLogin;
        public DateTime? LastLogin;
        public Dictionary<string, int> VirtualCurrency = new Dictionary<string, int>();
        public List<ItemInstance> Inventory = new List<ItemInstance>();
        public List<PlayFabCharacter> Characters = new List<PlayFabCharacter>();
        public Dictionary<string, UserDataRecord> UserData = new Dictionary<string, UserDataRecord>();
        public uint UserDataVersion;
        public Dictionary<string, UserDataRecord> UserReadOnlyData = new Dictionary<string, UserDataRecord>();
        public uint UserReadOnlyDataVersion;
        public Dictionary<string, PlayFabPlayerStatistic> Statistics = new Dictionary<string, PlayFabPlayerStatistic>();
    }

    public class PlayFabDropTableEntry
    {
        public string ItemId;
        public int Weight;
    }

    /// <summary>A leaderboard the cloud function GetPlayerSimpleLeaderboardInfo lists: statistic Statistic + period.</summary>
    public class PlayFabLeaderboardInfo
    {
        public string Statistic;
        public string DisplayName;
        public string StatisticsIcon;
    }

    public class PlayFabTitle
    {
        public static string DefaultPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "PlayFab", "title.json"); }
        }

        // ---- As read from the title file ----
        public string TitleId;
        public Dictionary<string, string> TitleData = new Dictionary<string, string>();
        /// <summary>The primary catalog, used when a call names none.</summary>
        public string CatalogVersion;
        public Dictionary<string, List<CatalogItem>> Catalogs = new Dictionary<string, List<CatalogItem>>();
        public Dictionary<string, List<PlayFabDropTableEntry>> DropTables = new Dictionary<string, List<PlayFabDropTableEntry>>();
        /// <summary>Currency code → the balance a new account starts with.</summary>
        public Dictionary<string, int> VirtualCurrencies = new Dictionary<string, int>();
        public PlayFabAggregation DefaultAggregation;
        /// <summary>Statistic definitions; a statistic first written by a call gets DefaultAggregation.</summary>
        public Dictionary<string, PlayFabStatisticDefinition> Statistics = new Dictionary<string, PlayFabStatisticDefinition>();
        public List<PlayFabLeaderboardInfo> Leaderboards = new List<PlayFabLeaderboardInfo>();
        public List<PlayFabAccount> Accounts = new List<PlayFabAccount>();
        public int RandomSeed;

        // ---- Run state ----
        /// <summary>The logged-in account (the client's session), null before a login.</summary>
        [JsonIgnore] public PlayFabAccount Player;
        /// <summary>Rolls the drop tables; seeded from RandomSeed, a test may replace it.</summary>
        [JsonIgnore] public Random Random;
        [JsonIgnore] public bool AcceptNextReceipt;
        private int lastId;

        /// <summary>
        /// Reads a title file. Title data values and catalog CustomData are strings, as PlayFab keeps
        /// them; the file may write them as JSON objects, which are turned into their JSON text.
        /// </summary>
        public static PlayFabTitle Load(string path)
        {
            JObject root = JObject.Parse(File.ReadAllText(path));
            if (root["TitleData"] is JObject titleData)
            {
                foreach (JProperty p in titleData.Properties().ToList())
                {
                    p.Value = AsText(p.Value);
                }
            }
            if (root["Catalogs"] is JObject catalogs)
            {
                foreach (JObject item in catalogs.Properties().SelectMany(c => c.Value.Children<JObject>()))
                {
                    if (item["CustomData"] != null)
                    {
                        item["CustomData"] = AsText(item["CustomData"]);
                    }
                }
            }

            PlayFabTitle title = root.ToObject<PlayFabTitle>();
            title.Random = new Random(title.RandomSeed);
            foreach (var catalog in title.Catalogs)
            {
                foreach (CatalogItem item in catalog.Value)
                {
                    item.CatalogVersion = catalog.Key;
                    item.VirtualCurrencyPrices = item.VirtualCurrencyPrices ?? new Dictionary<string, uint>();
                    item.RealCurrencyPrices = item.RealCurrencyPrices ?? new Dictionary<string, uint>();
                    item.Tags = item.Tags ?? new List<string>();
                }
            }
            foreach (PlayFabAccount account in title.Accounts)
            {
                for (int i = 0; i < account.Inventory.Count; ++i)
                {
                    ItemInstance listed = account.Inventory[i];
                    account.Inventory[i] = title.Instance(title.FindItem(null, listed.ItemId), null, 0, null);
                    account.Inventory[i].PurchaseDate = account.Created;
                }
                foreach (UserDataRecord record in account.UserData.Values.Concat(account.UserReadOnlyData.Values))
                {
                    if (record.LastUpdated == default(DateTime))
                    {
                        record.LastUpdated = account.Created;
                    }
                }
                foreach (var statistic in account.Statistics)
                {
                    statistic.Value.Version = title.Definition(statistic.Key).Version;
                }
            }
            return title;
        }

        private static JToken AsText(JToken value)
        {
            return value.Type == JTokenType.String ? value : new JValue(value.ToString(Formatting.None));
        }

        // ---- Look-ups ----

        /// <summary>The players that have a value of the statistic, best first (ties by PlayFabId).</summary>
        public List<PlayFabAccount> Ranking(string statisticName)
        {
            return Accounts.Where(a => a.Statistics.ContainsKey(statisticName))
                           .OrderByDescending(a => a.Statistics[statisticName].Value)
                           .ThenBy(a => a.PlayFabId, StringComparer.Ordinal)
                           .ToList();
        }

        /// <summary>The 0-based position of the account on the statistic's leaderboard, -1 when it has no value.</summary>
        public int Position(PlayFabAccount account, string statisticName)
        {
            return Ranking(statisticName).IndexOf(account);
        }

        // ---- Client calls ----

        public LoginResult LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request)
        {
            Need(request);
            if (request.TitleId != null && TitleId != null && request.TitleId != TitleId)
            {
                throw Bad(PlayFabErrorCode.InvalidTitleId, "Unknown title " + request.TitleId + ".");
            }
            if (string.IsNullOrEmpty(request.AndroidDeviceId))
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "AndroidDeviceId is required.");
            }

            DateTime now = DateTime.UtcNow;
            PlayFabAccount account = Accounts.Find(a => a.DeviceId == request.AndroidDeviceId);
            bool created = account == null;
            if (created)
            {
                if (request.CreateAccount != true)
                {
                    throw Bad(PlayFabErrorCode.AccountNotFound, "User not found.");
                }
                account = new PlayFabAccount
                {
                    PlayFabId = string.Format("F{0:X15}", ++lastId),
                    DeviceId = request.AndroidDeviceId,
                    Created = now,
                    VirtualCurrency = new Dictionary<string, int>(VirtualCurrencies),
                };
                Accounts.Add(account);
            }

            DateTime? previousLogin = account.LastLogin;
            account.FirstLogin = account.FirstLogin ?? now;
            account.LastLogin = now;
            Player = account;

            return new LoginResult
            {
                PlayFabId = account.PlayFabId,
                SessionTicket = account.PlayFabId + "-" + NewId(),
                NewlyCreated = created,
                LastLoginTime = previousLogin,
                SettingsForUser = new UserSettings(),
                InfoResultPayload = request.InfoRequestParameters == null ? null : Payload(account, request.InfoRequestParameters),
            };
        }

        public GetPlayerCombinedInfoResult GetPlayerCombinedInfo(GetPlayerCombinedInfoRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            if (request.InfoRequestParameters == null)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "InfoRequestParameters is required.");
            }
            PlayFabAccount account = request.PlayFabId == null ? player : Accounts.Find(a => a.PlayFabId == request.PlayFabId);
            if (account == null)
            {
                throw Bad(PlayFabErrorCode.AccountNotFound, "No player " + request.PlayFabId + ".");
            }
            return new GetPlayerCombinedInfoResult
            {
                PlayFabId = account.PlayFabId,
                InfoResultPayload = Payload(account, request.InfoRequestParameters),
            };
        }

        public GetCatalogItemsResult GetCatalogItems(GetCatalogItemsRequest request)
        {
            LoggedIn(request);
            return new GetCatalogItemsResult { Catalog = Catalog(request.CatalogVersion) };
        }

        public GrantCharacterToUserResult GrantCharacterToUser(GrantCharacterToUserRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            CatalogItem item = FindItem(request.CatalogVersion, request.ItemId);
            if (!item.CanBecomeCharacter)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "Item " + item.ItemId + " cannot become a character.");
            }
            var character = new PlayFabCharacter
            {
                CharacterId = NewId(),
                CharacterName = request.CharacterName,
                CharacterType = item.ItemId,
            };
            player.Characters.Add(character);
            return new GrantCharacterToUserResult
            {
                CharacterId = character.CharacterId,
                CharacterType = character.CharacterType,
                Result = true,
            };
        }

        public GetLeaderboardResult GetLeaderboard(GetLeaderboardRequest request)
        {
            LoggedIn(request);
            uint version = KnownStatistic(request.StatisticName).Version;
            if (request.StartPosition < 0)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "StartPosition must not be negative.");
            }
            // MaxResultsCount falls back to 10 as on the service, but this stub does not enforce
            // the service's cap of 100 entries.
            return new GetLeaderboardResult
            {
                Leaderboard = Entries(request.StatisticName, request.StartPosition, request.MaxResultsCount ?? 10),
                Version = (int)version,
            };
        }

        public GetLeaderboardAroundPlayerResult GetLeaderboardAroundPlayer(GetLeaderboardAroundPlayerRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            uint version = KnownStatistic(request.StatisticName).Version;
            // No upper cap of 100 is applied to MaxResultsCount here, unlike the service.
            return new GetLeaderboardAroundPlayerResult
            {
                Leaderboard = AroundPlayer(player, request.StatisticName, request.MaxResultsCount ?? 10),
                Version = (int)version,
            };
        }

        /// <summary>
        /// The service accepts this client call only when the title allows clients to post
        /// statistics, but this stub never checks such a setting.
        /// </summary>
        public UpdatePlayerStatisticsResult UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            if (request.Statistics == null || request.Statistics.Count == 0)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "Statistics is required.");
            }
            foreach (StatisticUpdate update in request.Statistics)
            {
                if (update == null || string.IsNullOrEmpty(update.StatisticName))
                {
                    throw Bad(PlayFabErrorCode.InvalidParams, "Each statistic needs a StatisticName.");
                }
                if (update.Version != null && Statistics.TryGetValue(update.StatisticName, out var definition) && update.Version != definition.Version)
                {
                    throw Bad(PlayFabErrorCode.StatisticVersionInvalid, "Statistic " + update.StatisticName + " is at version " + definition.Version + ".");
                }
            }
            foreach (StatisticUpdate update in request.Statistics)
            {
                SetStatistic(player, update.StatisticName, update.Value, Definition(update.StatisticName).Aggregation);
            }
            return new UpdatePlayerStatisticsResult();
        }

        public UpdateCharacterStatisticsResult UpdateCharacterStatistics(UpdateCharacterStatisticsRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            PlayFabCharacter character = player.Characters.Find(c => c.CharacterId == request.CharacterId);
            if (character == null)
            {
                throw Bad(PlayFabErrorCode.CharacterNotFound, "No character " + request.CharacterId + ".");
            }
            if (request.CharacterStatistics == null)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "CharacterStatistics is required.");
            }
            foreach (var update in request.CharacterStatistics)
            {
                character.Statistics[update.Key] = character.Statistics.TryGetValue(update.Key, out int old)
                    ? Aggregate(Definition(update.Key).Aggregation, old, update.Value)
                    : update.Value;
            }
            return new UpdateCharacterStatisticsResult();
        }

        /// <summary>
        /// The service refuses this client call unless the title allows clients to add virtual
        /// currency, but no such setting is checked here.
        /// </summary>
        public ModifyUserVirtualCurrencyResult AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            if (request.VirtualCurrency == null || !VirtualCurrencies.ContainsKey(request.VirtualCurrency))
            {
                throw Bad(PlayFabErrorCode.InvalidVirtualCurrency, "Unknown virtual currency " + request.VirtualCurrency + ".");
            }
            if (request.Amount < 0)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "Amount must not be negative.");
            }
            player.VirtualCurrency.TryGetValue(request.VirtualCurrency, out int balance);
            player.VirtualCurrency[request.VirtualCurrency] = balance + request.Amount;
            return new ModifyUserVirtualCurrencyResult
            {
                VirtualCurrency = request.VirtualCurrency,
                Balance = balance + request.Amount,
            };
        }

        public UpdateUserDataResult UpdateUserData(UpdateUserDataRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            DateTime now = DateTime.UtcNow;
            // The service rejects keys that begin with '!' and limits how many keys one call may
            // write, while this stub takes any key and any count.
            foreach (var pair in request.Data ?? new Dictionary<string, string>())
            {
                if (pair.Value == null)
                {
                    player.UserData.Remove(pair.Key);
                }
                else
                {
                    player.UserData[pair.Key] = new UserDataRecord
                    {
                        Value = pair.Value,
                        LastUpdated = now,
                        Permission = request.Permission ?? UserDataPermission.Private,
                    };
                }
            }
            foreach (string key in request.KeysToRemove ?? new List<string>())
            {
                player.UserData.Remove(key);
            }
            player.UserDataVersion++;
            return new UpdateUserDataResult();
        }

        public UpdateUserTitleDisplayNameResult UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            string name = request.DisplayName;
            if (name == null || name.Length < 3 || name.Length > 25)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "DisplayName must be 3 to 25 characters.");
            }
            if (Accounts.Exists(a => a != player && a.DisplayName == name))
            {
                throw Bad(PlayFabErrorCode.NameNotAvailable, "Name not available.");
            }
            player.DisplayName = name;
            return new UpdateUserTitleDisplayNameResult();
        }

        /// <summary>
        /// Buys an item with virtual currency. Items is the bought item's instance, then (for a bundle)
        /// what its bundled items and drop tables grant; all of them go to the inventory.
        /// </summary>
        public PurchaseItemResult PurchaseItem(PurchaseItemRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            CatalogItem item = FindItem(request.CatalogVersion, request.ItemId);
            if (request.VirtualCurrency == null || !item.VirtualCurrencyPrices.TryGetValue(request.VirtualCurrency, out uint price))
            {
                throw Bad(PlayFabErrorCode.WrongVirtualCurrency, "Item " + item.ItemId + " is not sold for " + request.VirtualCurrency + ".");
            }
            if (request.Price != price)
            {
                throw Bad(PlayFabErrorCode.WrongPrice, "Item " + item.ItemId + " costs " + price + " " + request.VirtualCurrency + ".");
            }
            player.VirtualCurrency.TryGetValue(request.VirtualCurrency, out int balance);
            if (balance < price)
            {
                throw Bad(PlayFabErrorCode.InsufficientFunds, "Insufficient funds: " + balance + " " + request.VirtualCurrency + ", needs " + price + ".");
            }
            List<ItemInstance> inventory = player.Inventory;
            if (request.CharacterId != null)
            {
                PlayFabCharacter character = player.Characters.Find(c => c.CharacterId == request.CharacterId);
                if (character == null)
                {
                    throw Bad(PlayFabErrorCode.CharacterNotFound, "No character " + request.CharacterId + ".");
                }
                inventory = character.Inventory;
            }

            var grantedIds = new List<string>();
            // Only BundledItems and BundledResultTables are granted; the service also credits a
            // bundle's BundledVirtualCurrencies, which this stub ignores.
            if (item.Bundle != null)
            {
                grantedIds.AddRange(item.Bundle.BundledItems ?? new List<string>());
                foreach (string table in item.Bundle.BundledResultTables ?? new List<string>())
                {
                    grantedIds.Add(Roll(table));
                }
            }
            List<CatalogItem> granted = grantedIds.Select(id => FindItem(item.CatalogVersion, id)).ToList();

            player.VirtualCurrency[request.VirtualCurrency] = balance - (int)price;
            // The new instance never gets RemainingUses from the item's Consumable info, and a
            // stackable item is not merged into an existing instance, though the service does
            // both.
            ItemInstance bought = Instance(item, request.VirtualCurrency, price, null);
            var items = new List<ItemInstance> { bought };
            if (item.Bundle != null)
            {
                bought.BundleContents = grantedIds;
                items.AddRange(granted.Select(g => Instance(g, null, 0, bought.ItemInstanceId)));
            }
            inventory.AddRange(items);
            return new PurchaseItemResult { Items = items };
        }

        /// <summary>
        /// This only checks that each item exists in the catalog; unlike the service, it opens no
        /// order and returns no OrderId.
        /// </summary>
        public StartPurchaseResult StartPurchase(StartPurchaseRequest request)
        {
            LoggedIn(request);
            if (request.Items == null || request.Items.Count == 0)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "Items is required.");
            }
            foreach (ItemPurchaseRequest item in request.Items)
            {
                FindItem(request.CatalogVersion, item?.ItemId);
            }
            return new StartPurchaseResult();
        }

        /// <summary>
        /// The store answers unpaid unless a test called PlayFabClientAPI.AcceptNextReceipt(); an
        /// accepted receipt grants the catalog item named by its productId, as the real service does.
        /// </summary>
        public ValidateGooglePlayPurchaseResult ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            bool accepted = AcceptNextReceipt;
            AcceptNextReceipt = false;
            if (!accepted)
            {
                throw Bad(PlayFabErrorCode.InvalidReceipt, "The store reports this purchase as not paid.");
            }
            string productId = null;
            try
            {
                productId = (string)JObject.Parse(request.ReceiptJson ?? "{}")["productId"];
            }
            catch (JsonException)
            {
            }
            CatalogItem item = productId == null ? null : Catalog(null).Find(i => i.ItemId == productId);
            if (item != null)
            {
                player.Inventory.Add(Instance(item, "RM", request.PurchasePrice ?? 0, null));
            }
            return new ValidateGooglePlayPurchaseResult();
        }

        /// <summary>Runs a cloud function; its parameter and answer travel as JSON, as with the real service.</summary>
        public string ExecuteCloudScript(ExecuteCloudScriptRequest request)
        {
            PlayFabAccount player = LoggedIn(request);
            JObject parameter = JToken.Parse(JsonConvert.SerializeObject(request.FunctionParameter)) as JObject ?? new JObject();
            object answer;
            switch (request.FunctionName)
            {
                case "UpdatePlayerStatistic":
                    answer = CloudUpdatePlayerStatistic(player, parameter);
                    break;
                case "GetPlayerSimpleLeaderboardInfo":
                    answer = CloudGetPlayerSimpleLeaderboardInfo(player, parameter);
                    break;
                case "GetPlayerLeaderboardInfo":
                    answer = CloudGetPlayerLeaderboardInfo(player, parameter);
                    break;
                default:
                    // An unknown function, or an error raised inside a cloud function, is thrown
                    // here as a failed call, while the service completes the call and reports the
                    // script's error in the result's Error.
                    throw Bad(PlayFabErrorCode.CloudScriptNotFound, "No cloud function " + request.FunctionName + ".");
            }
            // This returns the answer's JSON text, while the service returns an
            // ExecuteCloudScriptResult whose FunctionResult holds the answer, alongside logs and
            // timings.
            return JsonConvert.SerializeObject(answer);
        }

        // ---- Cloud functions ----

        private static readonly string[] Periods = { "Daily", "Weekly", "Manually" };

        /// <summary>{StatisticName, Value}: keeps the best value of StatisticName + each period.</summary>
        private object CloudUpdatePlayerStatistic(PlayFabAccount player, JObject parameter)
        {
            string name = (string)parameter["StatisticName"];
            if (string.IsNullOrEmpty(name) || parameter["Value"] == null)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "StatisticName and Value are required.");
            }
            int value = (int)parameter["Value"];
            var statistics = new List<StatisticUpdate>();
            foreach (string period in Periods)
            {
                PlayFabPlayerStatistic stored = SetStatistic(player, name + period, value, PlayFabAggregation.Max);
                statistics.Add(new StatisticUpdate { StatisticName = name + period, Value = stored.Value, Version = stored.Version });
            }
            return new { Statistics = statistics };
        }

        /// <summary>{Period}: the player's position on each listed leaderboard of that period.</summary>
        private object CloudGetPlayerSimpleLeaderboardInfo(PlayFabAccount player, JObject parameter)
        {
            string period = (string)parameter["Period"];
            if (!Periods.Contains(period))
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "Period must be Daily, Weekly or Manually.");
            }
            DateTime nextReset = NextReset(period);
            var statistics = Leaderboards.Select(board =>
            {
                string name = board.Statistic + period;
                int position = Position(player, name);
                int previous = player.Statistics.TryGetValue(name, out var stored) ? stored.PreviousPosition : -1;
                return new
                {
                    StatisticName = name,
                    board.DisplayName,
                    board.StatisticsIcon,
                    Position = position,
                    PositionChanges = position >= 0 && previous >= 0 ? previous - position : 0,
                    NextReset = nextReset,
                };
            }).ToList();
            return new { Statistics = statistics };
        }

        /// <summary>{StatisticName, MaxAroundPlayerResultsCount, MaxRankPlayerResultsCount}: the top and the player's neighbourhood.</summary>
        private object CloudGetPlayerLeaderboardInfo(PlayFabAccount player, JObject parameter)
        {
            string name = (string)parameter["StatisticName"];
            KnownStatistic(name);
            int rankCount = (int?)parameter["MaxRankPlayerResultsCount"] ?? 0;
            int aroundCount = (int?)parameter["MaxAroundPlayerResultsCount"] ?? 0;
            return new
            {
                RankPlayers = Entries(name, 0, rankCount),
                AroundPlayers = AroundPlayer(player, name, aroundCount),
            };
        }

        private static DateTime NextReset(string period)
        {
            DateTime today = DateTime.UtcNow.Date;
            switch (period)
            {
                case "Daily":
                    return today.AddDays(1);
                case "Weekly":
                    int days = ((int)DayOfWeek.Monday - (int)today.DayOfWeek + 7) % 7;
                    return today.AddDays(days == 0 ? 7 : days);
                default:
                    return new DateTime(9999, 12, 31, 0, 0, 0, DateTimeKind.Utc);
            }
        }

        // ---- Helpers ----

        private GetPlayerCombinedInfoResultPayload Payload(PlayFabAccount account, GetPlayerCombinedInfoRequestParams p)
        {
            var payload = new GetPlayerCombinedInfoResultPayload();
            if (p.GetUserAccountInfo)
            {
                // isBanned is always false here, whatever the account, while the service reports
                // the player's real ban state.
                payload.AccountInfo = new UserAccountInfo
                {
                    PlayFabId = account.PlayFabId,
                    Created = account.Created,
                    TitleInfo = new UserTitleInfo
                    {
                        DisplayName = account.DisplayName,
                        Created = account.Created,
                        FirstLogin = account.FirstLogin,
                        LastLogin = account.LastLogin,
                        isBanned = false,
                    },
                    AndroidDeviceInfo = account.DeviceId == null ? null : new UserAndroidDeviceInfo { AndroidDeviceId = account.DeviceId },
                };
            }
            if (p.GetUserInventory)
            {
                // This hands back the account's own list, not a copy as a service response would
                // be, so a caller that changes it changes the stored inventory; the same holds for
                // the currencies and character inventories below.
                payload.UserInventory = account.Inventory;
            }
            if (p.GetUserVirtualCurrency)
            {
                payload.UserVirtualCurrency = account.VirtualCurrency;
                // This is always empty, while the service lists recharge times for currencies that
                // recharge; this stub models no recharge.
                payload.UserVirtualCurrencyRechargeTimes = new Dictionary<string, VirtualCurrencyRechargeTime>();
            }
            if (p.GetUserData)
            {
                payload.UserData = Only(account.UserData, p.UserDataKeys);
                payload.UserDataVersion = account.UserDataVersion;
            }
            if (p.GetUserReadOnlyData)
            {
                payload.UserReadOnlyData = Only(account.UserReadOnlyData, p.UserReadOnlyDataKeys);
                payload.UserReadOnlyDataVersion = account.UserReadOnlyDataVersion;
            }
            if (p.GetCharacterList)
            {
                payload.CharacterList = account.Characters.Select(c => new CharacterResult
                {
                    CharacterId = c.CharacterId,
                    CharacterName = c.CharacterName,
                    CharacterType = c.CharacterType,
                }).ToList();
            }
            if (p.GetCharacterInventories)
            {
                payload.CharacterInventories = account.Characters.Select(c => new CharacterInventory
                {
                    CharacterId = c.CharacterId,
                    Inventory = c.Inventory,
                }).ToList();
            }
            if (p.GetTitleData)
            {
                payload.TitleData = Only(TitleData, p.TitleDataKeys);
            }
            if (p.GetPlayerStatistics)
            {
                payload.PlayerStatistics = account.Statistics
                    .Where(s => p.PlayerStatisticNames == null || p.PlayerStatisticNames.Contains(s.Key))
                    .Select(s => new StatisticValue { StatisticName = s.Key, Value = s.Value.Value, Version = s.Value.Version })
                    .ToList();
            }
            return payload;
        }

        /// <summary>The entries of the given keys (all of them when keys is null).</summary>
        private static Dictionary<string, T> Only<T>(Dictionary<string, T> all, List<string> keys)
        {
            return all.Where(pair => keys == null || keys.Contains(pair.Key)).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        private static PlayerProfileModel Profile(PlayFabAccount account)
        {
            return new PlayerProfileModel { PlayerId = account.PlayFabId, DisplayName = account.DisplayName };
        }

        private List<PlayerLeaderboardEntry> Entries(string statisticName, int start, int count)
        {
            return Ranking(statisticName)
                .Select((a, position) => new PlayerLeaderboardEntry
                {
                    PlayFabId = a.PlayFabId,
                    DisplayName = a.DisplayName,
                    StatValue = a.Statistics[statisticName].Value,
                    Position = position,
                    Profile = Profile(a),
                })
                .Skip(start).Take(Math.Max(0, count)).ToList();
        }

        /// <summary>count entries centred on the player (the bottom of the board when the player has no value).</summary>
        private List<PlayerLeaderboardEntry> AroundPlayer(PlayFabAccount player, string statisticName, int count)
        {
            int total = Ranking(statisticName).Count;
            int position = Position(player, statisticName);
            int start = position < 0 ? total - count : position - count / 2;
            start = Math.Max(0, Math.Min(start, total - count));
            return Entries(statisticName, start, count);
        }

        /// <summary>Writes a statistic value, remembering the player's position before it.</summary>
        private PlayFabPlayerStatistic SetStatistic(PlayFabAccount player, string name, int value, PlayFabAggregation aggregation)
        {
            PlayFabStatisticDefinition definition = Definition(name);
            int position = Position(player, name);
            if (player.Statistics.TryGetValue(name, out var stored))
            {
                stored.Value = Aggregate(aggregation, stored.Value, value);
            }
            else
            {
                stored = new PlayFabPlayerStatistic { Value = value };
                player.Statistics[name] = stored;
            }
            stored.Version = definition.Version;
            stored.PreviousPosition = position;
            return stored;
        }

        private static int Aggregate(PlayFabAggregation aggregation, int old, int value)
        {
            switch (aggregation)
            {
                case PlayFabAggregation.Sum: return old + value;
                case PlayFabAggregation.Max: return Math.Max(old, value);
                case PlayFabAggregation.Min: return Math.Min(old, value);
                default: return value;
            }
        }

        /// <summary>The statistic's definition, made with the default aggregation on its first write.</summary>
        private PlayFabStatisticDefinition Definition(string name)
        {
            if (!Statistics.TryGetValue(name, out var definition))
            {
                definition = new PlayFabStatisticDefinition { Aggregation = DefaultAggregation };
                Statistics[name] = definition;
            }
            return definition;
        }

        private PlayFabStatisticDefinition KnownStatistic(string name)
        {
            if (name == null || !Statistics.TryGetValue(name, out var definition))
            {
                throw Bad(PlayFabErrorCode.StatisticNotFound, "No statistic " + name + ".");
            }
            return definition;
        }

        private List<CatalogItem> Catalog(string version)
        {
            if (!Catalogs.TryGetValue(version ?? CatalogVersion, out var catalog))
            {
                throw Bad(PlayFabErrorCode.CatalogNotFound, "No catalog " + version + ".");
            }
            return catalog;
        }

        private CatalogItem FindItem(string version, string itemId)
        {
            CatalogItem item = Catalog(version).Find(i => i.ItemId == itemId);
            if (item == null)
            {
                throw Bad(PlayFabErrorCode.ItemNotFound, "No item " + itemId + " in catalog " + (version ?? CatalogVersion) + ".");
            }
            return item;
        }

        private ItemInstance Instance(CatalogItem item, string currency, uint price, string bundleParent)
        {
            return new ItemInstance
            {
                ItemId = item.ItemId,
                ItemInstanceId = NewId(),
                ItemClass = item.ItemClass,
                CatalogVersion = item.CatalogVersion,
                DisplayName = item.DisplayName,
                PurchaseDate = DateTime.UtcNow,
                UnitCurrency = currency,
                UnitPrice = price,
                BundleParent = bundleParent,
            };
        }

        /// <summary>Picks one item of a drop table by weight.</summary>
        private string Roll(string tableId)
        {
            if (!DropTables.TryGetValue(tableId, out var table) || table.Sum(e => e.Weight) <= 0)
            {
                throw Bad(PlayFabErrorCode.ItemNotFound, "No drop table " + tableId + ".");
            }
            int pick = Random.Next(table.Sum(e => e.Weight));
            foreach (PlayFabDropTableEntry entry in table)
            {
                if (pick < entry.Weight)
                {
                    return entry.ItemId;
                }
                pick -= entry.Weight;
            }
            return table[table.Count - 1].ItemId;
        }

        private string NewId()
        {
            return string.Format("{0:X16}", ++lastId);
        }

        private PlayFabAccount LoggedIn(object request)
        {
            Need(request);
            if (Player == null)
            {
                throw Bad(PlayFabErrorCode.NotAuthenticated, "Must be logged in to call this method.", 401);
            }
            return Player;
        }

        private static void Need(object request)
        {
            if (request == null)
            {
                throw Bad(PlayFabErrorCode.InvalidParams, "The request is null.");
            }
        }

        private static PlayFabCallException Bad(PlayFabErrorCode code, string message, int httpCode = 400)
        {
            return new PlayFabCallException(code, message, httpCode);
        }
    }
}
