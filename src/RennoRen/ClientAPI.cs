/*
 * Wraps PlayFab client calls for the game and keeps NodeCanvas Blackboards in step with what the
 * server returns. Most methods follow one pattern: dispatch a "Request.X" event on the "ClientAPI"
 * channel, build the PlayFab request, then on reply serialize the result or error into the
 * caller's Blackboard, dispatch "Response.X" or "Error.X" carrying that Blackboard, and finally
 * invoke the optional caller callback. Some methods write Blackboard values before the call so
 * they show at once, then correct or remove them when the reply arrives. Cloud script calls go
 * through ExecuteCloudScript, and Google Play receipts are unpacked by the nested JSON classes
 * before validation.
 */
using System;
using System.Collections.Generic;
using NodeCanvas.Framework;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;

namespace RennoRen
{
    /// <summary>
    /// Parameter object for the "UpdatePlayerStatistic" cloud script function; its fields are sent
    /// as the function argument, naming one statistic and the value to apply.
    /// </summary>
    public class UpdateCloudPlayerStatisticRequest : PlayFab.SharedModels.PlayFabRequestCommon
    {
        public string StatisticName;
        public int Value;
    }

    /// <summary>
    /// Type the "UpdatePlayerStatistic" function result is deserialized into; UpdatePlayerStatistic
    /// reads each entry's StatisticName, Value and Version to refresh the local statistic
    /// Blackboards.
    /// </summary>
    public class UpdateCloudPlayerStatisticResult : PlayFab.SharedModels.PlayFabResultCommon
    {
        public List<StatisticUpdate> Statistics;
    }

    /// <summary>
    /// Holds no state of its own; all shared state lives in the Blackboards passed in or reached
    /// through MainBlackboard.
    /// </summary>
    public static class ClientAPI
    {
        /// <summary>
        /// Logs in with the device's Android ID and asks PlayFab to return combined player info in
        /// the same reply. createAccount lets the server create an account for a device ID it does
        /// not know. On success or failure the result or error is written into saveAs first, so
        /// listeners of "Response.Login" or "Error.Login" read the new data, and the caller's
        /// callback runs last; either callback may be null.
        /// </summary>
        public static void Login(bool createAccount, bool getUserAccountInfo, bool getUserInventory, bool getUserVirtualCurrency, List<string> userDataKeys, List<string> userReadOnlyDataKeys, bool getCharacterInventories, bool getCharacterList, List<string> titleDataKeys, List<string> playerStatisticNames, bool getPlayerProfile, Blackboard saveAs, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            // Sent before the request is built, so listeners hear of the call even if it later
            // fails.
            MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Request.Login"));

            // User data, read-only data, title data and statistics are always requested whatever
            // the arguments; the key and name lists only narrow which entries come back, while the
            // other sections follow their flags.
            var getPlayerCombinedInfoRequestParams = new GetPlayerCombinedInfoRequestParams
            {
                GetUserAccountInfo = getUserAccountInfo,
                GetUserInventory = getUserInventory,
                GetUserVirtualCurrency = getUserVirtualCurrency,
                GetUserData = true,
                UserDataKeys = userDataKeys,
                GetUserReadOnlyData = true,
                UserReadOnlyDataKeys = userReadOnlyDataKeys,
                GetCharacterInventories = getCharacterInventories,
                GetCharacterList = getCharacterList,
                GetTitleData = true,
                TitleDataKeys = titleDataKeys,
                GetPlayerStatistics = true,
                PlayerStatisticNames = playerStatisticNames,
                GetPlayerProfile = getPlayerProfile
            };

            Action<LoginResult> onLoginSuccess = delegate (LoginResult result)
            {
                Debug.Log("Login Success");

                // Serialize runs before Dispatch so listeners handling the response read the fresh
                // result from saveAs.
                PlayFabClientModelsToBlackboard.Serialize(saveAs, result);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Response.Login", saveAs));

                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onLoginFailed = delegate (PlayFabError error)
            {
                Debug.Log("Failed:" + PlayFab.Json.JsonWrapper.SerializeObject(error));

                PlayFabClientModelsToBlackboard.Serialize(saveAs, error);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Error.Login", saveAs));

                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            // The device ID comes from PlayFabSettings and the OS and model from Unity's
            // SystemInfo; the combined-info parameters ride on the login, so no second round trip
            // is needed.
            var request = new LoginWithAndroidDeviceIDRequest
            {
                TitleId = PlayFabSettings.TitleId,
                AndroidDeviceId = PlayFabSettings.DeviceUniqueIdentifier,
                OS = SystemInfo.operatingSystem,
                AndroidDevice = SystemInfo.deviceModel,
                CreateAccount = createAccount,
                InfoRequestParameters = getPlayerCombinedInfoRequestParams
            };
            PlayFabClientAPI.LoginWithAndroidDeviceID(request, onLoginSuccess, onLoginFailed);
        }

        /// <summary>
        /// Same combined-info query as Login but for an existing session and a given playFabId,
        /// with the same forced sections and the same write, then dispatch, then callback order on
        /// saveAs.
        /// </summary>
        public static void GetPlayerCombinedInfo(string playFabId, bool getUserAccountInfo, bool getUserInventory, bool getUserVirtualCurrency, List<string> userDataKeys, List<string> userReadOnlyDataKeys, bool getCharacterInventories, bool getCharacterList, List<string> titleDataKeys, List<string> playerStatisticNames, bool getPlayerProfile, Blackboard saveAs, Action<GetPlayerCombinedInfoResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Request.GetPlayerCombinedInfo"));

            GetPlayerCombinedInfoRequest request = new GetPlayerCombinedInfoRequest
            {
                PlayFabId = playFabId,
                InfoRequestParameters = new GetPlayerCombinedInfoRequestParams
                {
                    GetUserAccountInfo = getUserAccountInfo,
                    GetUserInventory = getUserInventory,
                    GetUserVirtualCurrency = getUserVirtualCurrency,
                    GetUserData = true,
                    UserDataKeys = userDataKeys,
                    GetUserReadOnlyData = true,
                    UserReadOnlyDataKeys = userReadOnlyDataKeys,
                    GetCharacterInventories = getCharacterInventories,
                    GetCharacterList = getCharacterList,
                    GetTitleData = true,
                    TitleDataKeys = titleDataKeys,
                    GetPlayerStatistics = true,
                    PlayerStatisticNames = playerStatisticNames,
                    GetPlayerProfile = getPlayerProfile
                },
            };

            Action<GetPlayerCombinedInfoResult> onGetCombinedSuccess = delegate (GetPlayerCombinedInfoResult result)
            {
                // Save data into Blackboard
                PlayFabClientModelsToBlackboard.Serialize(saveAs, result);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Response.GetPlayerCombinedInfo", saveAs));

                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onGetCombinedFailed = delegate (PlayFabError error)
            {
                PlayFabClientModelsToBlackboard.Serialize(saveAs, error);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Error.GetPlayerCombinedInfo", saveAs));

                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.GetPlayerCombinedInfo(request, onGetCombinedSuccess, onGetCombinedFailed);
        }

        /// <summary>
        /// Fetches the catalog for catalogVersion into saveAs, following the shared event and
        /// callback order.
        /// </summary>
        public static void GetCatalogItems(string catalogVersion, Blackboard saveAs, Action<GetCatalogItemsResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Request.GetCatalogItems"));

            GetCatalogItemsRequest request = new GetCatalogItemsRequest
            {
                CatalogVersion = catalogVersion
            };

            Action<GetCatalogItemsResult> onGetCatalogItemsSuccess = delegate (GetCatalogItemsResult result)
            {
                PlayFabClientModelsToBlackboard.Serialize(saveAs, result);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Response.GetCatalogItems", saveAs));

                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onGetCatalogItemsFailed = delegate (PlayFabError error)
            {
                PlayFabClientModelsToBlackboard.Serialize(saveAs, error);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Error.GetCatalogItems", saveAs));

                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.GetCatalogItems(request, onGetCatalogItemsSuccess, onGetCatalogItemsFailed);
        }

        /// <summary>
        /// Grants a character of catalog type itemId and writes an entry for it under the
        /// "CharacterList" Blackboard, keyed by itemId, before the server answers, so it shows at
        /// once. The entry is filled from the server result on success and removed again on a false
        /// Result or an error.
        /// </summary>
        public static void GrantCharacterToUser(string catalogVersion, string itemId, string characterName, Action<GrantCharacterToUserResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Request.GrantCharacterToUser"));

            var characterListBB = MainBlackboard.Get().GetValue<Blackboard>("CharacterList");
            Blackboard characterBB = characterListBB.GetOrCreateBlackboard(itemId);
            // The early entry holds only the name and the type; the rest arrives with the grant
            // result.
            PlayFabClientModelsToBlackboard.Serialize(characterBB, new CharacterResult { CharacterName = characterName, CharacterType = itemId });

            GrantCharacterToUserRequest request = new GrantCharacterToUserRequest
            {
                CatalogVersion = catalogVersion,
                ItemId = itemId,
                CharacterName = characterName
            };

            Action<GrantCharacterToUserResult> onGrantSuccess = delegate (GrantCharacterToUserResult result)
            {
                // A false Result means the server declined without raising an error, so it is
                // treated like a failure for local state and events, yet resultCallback still
                // runs, and callers check result.Result themselves.
                if (result.Result)
                {
                    PlayFabClientModelsToBlackboard.Serialize(characterBB, result);
                    // Set again after Serialize so the entry keeps the requested name whatever the
                    // result contains.
                    characterBB.SetValue("CharacterName", characterName);

                    // Unlike the other methods, these events carry no Blackboard; the character
                    // data sits in CharacterList instead.
                    MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Response.GrantCharacterToUser"));
                }
                else
                {
                    characterListBB.RemoveVariable(itemId);
                    MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Error.GrantCharacterToUser"));
                }

                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onGrantFailed = delegate (PlayFabError error)
            {
                // Drops the early entry so a failed grant leaves no character in the list.
                characterListBB.RemoveVariable(itemId);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Error.GrantCharacterToUser"));

                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.GrantCharacterToUser(request, onGrantSuccess, onGrantFailed);
        }

        /// <summary>
        /// Reads a page of statisticName's leaderboard into saveAs, starting at the zero-based
        /// startPosition and returning up to maxResultsCount rows; for example 10 and 20 give the
        /// 11th to 30th places.
        /// </summary>
        public static void GetLeaderboard(string statisticName, int startPosition, int maxResultsCount, Blackboard saveAs, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Request.GetLeaderboard"));

            GetLeaderboardRequest request = new GetLeaderboardRequest
            {
                StatisticName = statisticName,
                StartPosition = startPosition,
                MaxResultsCount = maxResultsCount
            };

            Action<GetLeaderboardResult> onGetSuccess = delegate (GetLeaderboardResult result)
            {
                PlayFabClientModelsToBlackboard.Serialize(saveAs, result);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Response.GetLeaderboard", saveAs));

                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onGetFailed = delegate (PlayFabError error)
            {
                PlayFabClientModelsToBlackboard.Serialize(saveAs, error);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Error.GetLeaderboard", saveAs));

                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.GetLeaderboard(request, onGetSuccess, onGetFailed);
        }

        /// <summary>
        /// Reads up to maxResultsCount leaderboard rows around the signed-in player into saveAs,
        /// following the shared event pattern.
        /// </summary>
        public static void GetLeaderboardAroundPlayer(string statisticName, int maxResultsCount, Blackboard saveAs, Action<GetLeaderboardAroundPlayerResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData("Request.GetLeaderboardAroundPlayer"));

            GetLeaderboardAroundPlayerRequest request = new GetLeaderboardAroundPlayerRequest
            {
                StatisticName = statisticName,
                MaxResultsCount = maxResultsCount
            };

            Action<GetLeaderboardAroundPlayerResult> onGetSuccess = delegate (GetLeaderboardAroundPlayerResult result)
            {
                PlayFabClientModelsToBlackboard.Serialize(saveAs, result);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Response.GetLeaderboardAroundPlayer", saveAs));

                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onGetFailed = delegate (PlayFabError error)
            {
                PlayFabClientModelsToBlackboard.Serialize(saveAs, error);
                MessageDispatcher.Dispatch("ClientAPI", new ParadoxNotion.EventData<Blackboard>("Error.GetLeaderboardAroundPlayer", saveAs));

                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.GetLeaderboardAroundPlayer(request, onGetSuccess, onGetFailed);
        }

        /// <summary>
        /// Sends statistic updates directly, without touching any Blackboard or dispatching events;
        /// resultCallback takes no arguments, and both callbacks are optional.
        /// </summary>
        public static void UpdatePlayerStatistics(List<StatisticUpdate> statistics, Action resultCallback = null, Action<PlayFabError> errorCallback = null)
        {
            UpdatePlayerStatisticsRequest request = new UpdatePlayerStatisticsRequest
            {
                Statistics = statistics
            };

            Action<UpdatePlayerStatisticsResult> onUpdateSuccess = delegate (UpdatePlayerStatisticsResult result)
            {
                if (resultCallback != null)
                {
                    resultCallback();
                }
            };
            Action<PlayFabError> onUpdateFailed = delegate (PlayFabError error)
            {
                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.UpdatePlayerStatistics(request, onUpdateSuccess, onUpdateFailed);
        }

        /// <summary>
        /// Both reply handlers are empty, so callers learn nothing of success or failure and no
        /// local state changes.
        /// </summary>
        public static void UpdateCharacterStatistics(string characterId, Dictionary<string, int> characterStatistics)
        {
            // Update stat without making a Blackboard
            UpdateCharacterStatisticsRequest request = new UpdateCharacterStatisticsRequest
            {
                CharacterId = characterId,
                CharacterStatistics = characterStatistics
            };

            Action<UpdateCharacterStatisticsResult> onUpdateSuccess = delegate (UpdateCharacterStatisticsResult result) { };
            Action<PlayFabError> onUpdateFailed = delegate (PlayFabError error) { };

            PlayFabClientAPI.UpdateCharacterStatistics(request, onUpdateSuccess, onUpdateFailed);
        }

        /// <summary>
        /// Runs the "UpdatePlayerStatistic" cloud script and merges the statistics it returns into
        /// the main Blackboard's "PlayerStatistics" list. Each returned statistic is matched by
        /// StatisticName against the existing entries; a match gets its Value and Version
        /// overwritten, otherwise a new Blackboard is built and appended. Errors are only logged,
        /// and there is no caller callback.
        /// </summary>
        public static void UpdatePlayerStatistic(UpdateCloudPlayerStatisticRequest request)
        {
            ExecuteCloudScript<UpdateCloudPlayerStatisticResult>("UpdatePlayerStatistic", request, delegate (ExecuteCloudScriptResult result)
            {
                // FunctionResult is already deserialized as the type given to ExecuteCloudScript,
                // so a plain cast suffices.
                UpdateCloudPlayerStatisticResult json = (UpdateCloudPlayerStatisticResult)result.FunctionResult;
                List<Blackboard> statBBs = MainBlackboard.Get().GetOrCreateBlackboardList("PlayerStatistics");

                for (int i = 0; i < json.Statistics.Count; ++i)
                {
                    bool found = false;
                    string statName = json.Statistics[i].StatisticName;
                    // Linear search; the first entry with the same name wins and the loop breaks,
                    // so any later entry with that name is left untouched.
                    for (int j = 0; j < statBBs.Count; ++j)
                    {
                        if (statName == statBBs[j].GetValue<string>("StatisticName"))
                        {
                            found = true;
                            statBBs[j].SetValue("Value", json.Statistics[i].Value);
                            statBBs[j].SetValue("Version", json.Statistics[i].Version);
                            break;
                        }
                    }

                    if (!found)
                    {
                        // A Blackboard is a component, so each new statistic gets its own
                        // GameObject to host it.
                        GameObject statGO = new GameObject("StatisticValue");
                        var downloadedStat = statGO.AddComponent<Blackboard>();
                        PlayFabClientModelsToBlackboard.Serialize(downloadedStat, json.Statistics[i]);
                        MainBlackboard.Get().AddToBlackboardList("PlayerStatistics", downloadedStat);
                    }
                }

                Debug.Log("Success:" + PlayFab.Json.JsonWrapper.SerializeObject(result));
            }, delegate (PlayFabError error)
                {
                    Debug.Log("Failed:" + PlayFab.Json.JsonWrapper.SerializeObject(error));
                });
        }

        /// <summary>
        /// Runs the "GetPlayerSimpleLeaderboardInfo" cloud script and hands its function result,
        /// typed as GetCloudPlayerSimpleLeaderboardInfoResult, to resultCallback; nothing is stored
        /// in a Blackboard. On error, the caller's callback runs before the log line.
        /// </summary>
        public static void GetPlayerSimpleLeaderboardInfo(GetCloudPlayerSimpleLeaderboardInfoRequest request, Action<GetCloudPlayerSimpleLeaderboardInfoResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            ExecuteCloudScript<GetCloudPlayerSimpleLeaderboardInfoResult>("GetPlayerSimpleLeaderboardInfo", request, delegate (ExecuteCloudScriptResult result)
            {
                Debug.Log("Success:" + PlayFab.Json.JsonWrapper.SerializeObject(result));

                if (resultCallback != null)
                {
                    resultCallback((GetCloudPlayerSimpleLeaderboardInfoResult)result.FunctionResult);
                }
            },
            delegate (PlayFabError error)
            {
                if (errorCallback != null)
                {
                    errorCallback(error);
                }

                Debug.Log("Failed:" + PlayFab.Json.JsonWrapper.SerializeObject(error));
            });
        }

        /// <summary>
        /// Same flow as GetPlayerSimpleLeaderboardInfo, for the "GetPlayerLeaderboardInfo" function
        /// and its result type.
        /// </summary>
        public static void GetPlayerLeaderboardInfo(GetCloudPlayerLeaderboardInfoRequest request, Action<GetCloudPlayerLeaderboardInfoResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            ExecuteCloudScript<GetCloudPlayerLeaderboardInfoResult>("GetPlayerLeaderboardInfo", request, delegate (ExecuteCloudScriptResult result)
            {
                Debug.Log("Success:" + PlayFab.Json.JsonWrapper.SerializeObject(result));

                if (resultCallback != null)
                {
                    resultCallback((GetCloudPlayerLeaderboardInfoResult)result.FunctionResult);
                }
            },
            delegate (PlayFabError error)
            {
                if (errorCallback != null)
                {
                    errorCallback(error);
                }

                Debug.Log("Failed:" + PlayFab.Json.JsonWrapper.SerializeObject(error));
            });
        }

        /// <summary>
        /// Grants virtual currency and updates the local value before the request: amount is added
        /// to saveAs's int variable named after the currency. On success the variable is replaced
        /// with the server's Balance; on error amount is subtracted again. Example: a local 100 and
        /// an amount of 50 show 150 at once; the reply then sets the server balance, or an error
        /// brings it back to 150 - 50 = 100, provided nothing else changed it meanwhile.
        /// </summary>
        public static void AddUserVirtualCurrency(string virtualCurrency, int amount, Blackboard saveAs, Action<ModifyUserVirtualCurrencyResult> resultCallback = null, Action<PlayFabError> errorCallback = null)
        {
            // The same Variable object is captured by both handlers, so their later changes land
            // on the value the UI reads.
            Variable<int> virtualCurrencyVariable = saveAs.GetVariable<int>(virtualCurrency);
            virtualCurrencyVariable.value += amount;

            AddUserVirtualCurrencyRequest request = new AddUserVirtualCurrencyRequest
            {
                VirtualCurrency = virtualCurrency,
                Amount = amount
            };

            Action<ModifyUserVirtualCurrencyResult> onGrantSuccess = delegate (ModifyUserVirtualCurrencyResult result)
            {
                virtualCurrencyVariable.value = result.Balance;

                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onGrantFailed = delegate (PlayFabError error)
            {
                virtualCurrencyVariable.value -= amount;

                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.AddUserVirtualCurrency(request, onGrantSuccess, onGrantFailed);
        }

        /// <summary>
        /// Writes each new value into saveAs as a child Blackboard holding a UserDataRecord stamped
        /// with the current UTC time, then sends the change; keysToRemove goes only to the server
        /// and is not applied locally. The callbacks are optional and receive the reply unchanged.
        /// </summary>
        public static void UpdateUserData(Dictionary<string, string> data, List<string> keysToRemove, UserDataPermission? permission, Blackboard saveAs, Action<UpdateUserDataResult> resultCallback = null, Action<PlayFabError> errorCallback = null)
        {
            // Change blackboard data version to immediately reflect the changes
            foreach (var pair in data)
            {
                // Each key gets its own child Blackboard under saveAs.
                Blackboard bb = saveAs.GetOrCreateBlackboard(pair.Key);
                PlayFabClientModelsToBlackboard.Serialize(bb, new UserDataRecord
                {
                    Value = pair.Value,
                    LastUpdated = DateTime.UtcNow,
                    Permission = permission
                });
            }

            UpdateUserDataRequest request = new UpdateUserDataRequest
            {
                Data = data,
                KeysToRemove = keysToRemove,
                Permission = permission
            };

            Action<UpdateUserDataResult> onUpdateSuccess = delegate (UpdateUserDataResult result)
            {
                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onUpdateFailed = delegate (PlayFabError error)
            {
                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.UpdateUserData(request, onUpdateSuccess, onUpdateFailed);
        }

        /// <summary>
        /// Only the name is sent; the callbacks are optional and receive the reply unchanged.
        /// </summary>
        public static void UpdateUserTitleDisplayName(string displayName, Blackboard saveAs, Action<UpdateUserTitleDisplayNameResult> resultCallback = null, Action<PlayFabError> errorCallback = null)
        {
            // Change blackboard data version to immediately reflect the changes
            saveAs.SetValue("DisplayName", displayName);

            UpdateUserTitleDisplayNameRequest request = new UpdateUserTitleDisplayNameRequest
            {
                DisplayName = displayName
            };

            Action<UpdateUserTitleDisplayNameResult> onUpdateSuccess = delegate (UpdateUserTitleDisplayNameResult result)
            {
                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onUpdateFailed = delegate (PlayFabError error)
            {
                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.UpdateUserTitleDisplayName(request, onUpdateSuccess, onUpdateFailed);
        }

        /// <summary>
        /// Buys itemId for price units of virtualCurrency, optionally from storeId and for
        /// characterId; no Blackboard or event is touched, so any local currency or inventory view
        /// is left to the callbacks.
        /// </summary>
        public static void PurchaseItem(string itemId, string virtualCurrency, int price, string catalogVersion, string storeId, string characterId, Action<PurchaseItemResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            PurchaseItemRequest request = new PurchaseItemRequest
            {
                ItemId = itemId,
                VirtualCurrency = virtualCurrency,
                Price = price,
                CatalogVersion = catalogVersion,
                StoreId = storeId,
                CharacterId = characterId
            };

            Action<PurchaseItemResult> onSuccess = delegate (PurchaseItemResult result)
            {
                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            };
            Action<PlayFabError> onFail = delegate (PlayFabError error)
            {
                if (errorCallback != null)
                {
                    errorCallback(error);
                }
            };

            PlayFabClientAPI.PurchaseItem(request, onSuccess, onFail);
        }

        /// <summary>
        /// Starts a PlayFab purchase order for a single line, quantity units of productId with the
        /// given annotation, from catalogVersion and storeId; the reply only goes to the callbacks.
        /// </summary>
        public static void StartPurchase(string annotation, string productId, uint quantity, string catalogVersion, string storeId, Action<StartPurchaseResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            List<ItemPurchaseRequest> itemPurchaseRequests = new List<ItemPurchaseRequest>();
            itemPurchaseRequests.Add(new ItemPurchaseRequest { Annotation = annotation, ItemId = productId, Quantity = quantity });

            var request = new StartPurchaseRequest
            {
                CatalogVersion = catalogVersion,
                StoreId = storeId,
                Items = itemPurchaseRequests
            };

            PlayFabClientAPI.StartPurchase(request, delegate (StartPurchaseResult result)
            {
                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            }, delegate (PlayFabError error)
                {
                    if (errorCallback != null)
                    {
                        errorCallback(error);
                    }
                });
        }

        /// <summary>
        /// Validates a Google Play receipt with PlayFab. GooglePurchase.FromJson unpacks the
        /// receipt so that the inner purchase JSON and its signature can be sent as strings.
        /// </summary>
        public static void ValidatePurchase(string receipt, string currencyCode, int purchasePrice, Action<ValidateGooglePlayPurchaseResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            var google = GooglePurchase.FromJson(receipt);
            var request = new ValidateGooglePlayPurchaseRequest
            {
                CurrencyCode = currencyCode,
                PurchasePrice = (uint)(purchasePrice * 100),
                ReceiptJson = google.PayloadData.json,
                Signature = google.PayloadData.signature
            };

            PlayFabClientAPI.ValidateGooglePlayPurchase(request, delegate (ValidateGooglePlayPurchaseResult result)
            {
                if (resultCallback != null)
                {
                    resultCallback(result);
                }
            }, delegate (PlayFabError error)
                {
                    if (errorCallback != null)
                    {
                        errorCallback(error);
                    }
                });
        }

        /// <summary>
        /// TOut is passed to PlayFab so the function result is deserialized as that type, which
        /// lets callers cast FunctionResult directly; parameter is sent as the function argument.
        /// </summary>
        public static void ExecuteCloudScript<TOut>(string functionName, object parameter, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback = null)
        {
            ExecuteCloudScriptRequest request = new ExecuteCloudScriptRequest
            {
                FunctionName = functionName,
                FunctionParameter = parameter
            };

            PlayFabClientAPI.ExecuteCloudScript<TOut>(request, resultCallback, errorCallback);
        }

        /// <summary>
        /// Fields of the purchase data held in PayloadData's json string; filled by
        /// PayloadData.FromJson.
        /// </summary>
        public class JsonData
        {
            public string orderId;
            public string packageName;
            public string productId;
            public long purchaseTime;
            public int purchaseState;
            public string purchaseToken;
        }

        /// <summary>
        /// Middle layer of the receipt: GooglePurchase's Payload string parsed as JSON, carrying
        /// the purchase JSON and signature as strings.
        /// </summary>
        public class PayloadData
        {
            public JsonData JsonData;
            public string signature;
            public string json;

            /// <summary>
            /// JsonUtility maps json only as a plain string, so a second parse fills JsonData,
            /// while json keeps the original text for validation.
            /// </summary>
            public static PayloadData FromJson(string json)
            {
                var payload = UnityEngine.JsonUtility.FromJson<PayloadData>(json);
                payload.JsonData = JsonUtility.FromJson<JsonData>(payload.json);
                return payload;
            }
        }

        /// <summary>
        /// Outer layer of the receipt; Payload holds further JSON as a string.
        /// </summary>
        public class GooglePurchase
        {
            public PayloadData PayloadData;
            public string Store;
            public string TransactionID;
            public string Payload;

            /// <summary>
            /// Two-step parse because JsonUtility sees Payload as a string, not an object; the
            /// nested layers are filled one after another.
            /// </summary>
            public static GooglePurchase FromJson(string json)
            {
                var purchase = JsonUtility.FromJson<GooglePurchase>(json);
                purchase.PayloadData = PayloadData.FromJson(purchase.Payload);
                return purchase;
            }
        }
    }
}
