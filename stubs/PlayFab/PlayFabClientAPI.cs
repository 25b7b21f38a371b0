// Stand-in for the PlayFab client SDK: PlayFabClientAPI, answering at once from the in-memory title
// (PlayFabTitle), plus the host side that loads, resets and shows that title.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PlayFab.ClientModels;

namespace PlayFab
{
    public static class PlayFabClientAPI
    {
        private static PlayFabTitle title;
        private static string titlePath;

        // ---- Host side ----

        /// <summary>The title (server state); the default file is loaded on first use.</summary>
        public static PlayFabTitle Title
        {
            get
            {
                if (title == null)
                {
                    LoadTitle(titlePath ?? PlayFabTitle.DefaultPath);
                }
                return title;
            }
        }

        /// <summary>Loads the title from a data file; later resets reload this file.</summary>
        public static void LoadTitle(string path)
        {
            title = PlayFabTitle.Load(path);
            titlePath = path;
        }

        /// <summary>Reloads the title file: accounts made this run, the session and AcceptNextReceipt are gone.</summary>
        public static void ResetTitle()
        {
            LoadTitle(titlePath ?? PlayFabTitle.DefaultPath);
        }

        /// <summary>Makes the next ValidateGooglePlayPurchase succeed (the store otherwise answers unpaid).</summary>
        public static void AcceptNextReceipt()
        {
            Title.AcceptNextReceipt = true;
        }

        // ---- Client calls ----

        public static void LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            // Here customData and extraHeaders are ignored in every client call. The real SDK
            // sends extraHeaders with the request and passes customData back on the result or
            // error it gives the callback.
            Answer(() => Title.LoginWithAndroidDeviceID(request), resultCallback, errorCallback);
        }

        public static void GetPlayerCombinedInfo(GetPlayerCombinedInfoRequest request, Action<GetPlayerCombinedInfoResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.GetPlayerCombinedInfo(request), resultCallback, errorCallback);
        }

        public static void GetCatalogItems(GetCatalogItemsRequest request, Action<GetCatalogItemsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.GetCatalogItems(request), resultCallback, errorCallback);
        }

        public static void GrantCharacterToUser(GrantCharacterToUserRequest request, Action<GrantCharacterToUserResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.GrantCharacterToUser(request), resultCallback, errorCallback);
        }

        public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.GetLeaderboard(request), resultCallback, errorCallback);
        }

        public static void GetLeaderboardAroundPlayer(GetLeaderboardAroundPlayerRequest request, Action<GetLeaderboardAroundPlayerResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.GetLeaderboardAroundPlayer(request), resultCallback, errorCallback);
        }

        public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.UpdatePlayerStatistics(request), resultCallback, errorCallback);
        }

        public static void UpdateCharacterStatistics(UpdateCharacterStatisticsRequest request, Action<UpdateCharacterStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.UpdateCharacterStatistics(request), resultCallback, errorCallback);
        }

        public static void AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.AddUserVirtualCurrency(request), resultCallback, errorCallback);
        }

        public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.UpdateUserData(request), resultCallback, errorCallback);
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.UpdateUserTitleDisplayName(request), resultCallback, errorCallback);
        }

        public static void PurchaseItem(PurchaseItemRequest request, Action<PurchaseItemResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.PurchaseItem(request), resultCallback, errorCallback);
        }

        public static void StartPurchase(StartPurchaseRequest request, Action<StartPurchaseResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.StartPurchase(request), resultCallback, errorCallback);
        }

        public static void ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request, Action<ValidateGooglePlayPurchaseResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() => Title.ValidateGooglePlayPurchase(request), resultCallback, errorCallback);
        }

        /// <summary>Runs a cloud function of the title; FunctionResult is a TOut made from the function's JSON answer.</summary>
        public static void ExecuteCloudScript<TOut>(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            Answer(() =>
            {
                string json = Title.ExecuteCloudScript(request);
                return new ExecuteCloudScriptResult
                {
                    FunctionName = request.FunctionName,
                    FunctionResult = JsonConvert.DeserializeObject<TOut>(json),
                };
            }, resultCallback, errorCallback, copy: false);
        }

        /// <summary>
        /// Serves the call, then calls exactly one callback before returning. A bad call becomes a
        /// PlayFabError; the result is a fresh copy (through JSON, as if it came over the wire), so the
        /// caller never holds the title's own objects. Exceptions thrown by the callbacks are the caller's.
        /// </summary>
        private static void Answer<T>(Func<T> serve, Action<T> resultCallback, Action<PlayFabError> errorCallback, bool copy = true)
        {
            _ = Title; // a missing or broken title file is the host's exception, not a PlayFabError
            T result = default(T);
            PlayFabError error = null;
            try
            {
                result = serve();
                if (copy)
                {
                    result = JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(result));
                }
            }
            catch (PlayFabCallException e)
            {
                error = e.Error;
            }
            catch (Exception e)
            {
                error = new PlayFabCallException(PlayFabErrorCode.InternalServerError, e.Message, 500).Error;
            }

            if (error != null)
            {
                errorCallback?.Invoke(error);
            }
            else
            {
                // Here the callback runs inside the client call itself, before it returns. The
                // real SDK sends an HTTP request and calls back on a later frame.
                resultCallback?.Invoke(result);
            }
        }
    }
}
