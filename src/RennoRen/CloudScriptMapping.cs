/*
 * Data types for the "GetPlayerSimpleLeaderboardInfo" cloud script: the request sends a Period
 * string, and the result lists per-statistic display name, icon, position, position change and
 * next reset time.
 */
using PlayFab.ClientModels;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RennoRen
{
    public class GetCloudPlayerSimpleLeaderboardInfoRequest : PlayFab.SharedModels.PlayFabRequestCommon
    {
        public string Period;
    }

    public class PlayerSimpleLeaderboardInfo
    {
        public string StatisticName;
        public string DisplayName;
        public string StatisticsIcon;
        public int PositionChanges;
        public int Position;
        public DateTime NextReset;
    }

    public class GetCloudPlayerSimpleLeaderboardInfoResult : PlayFab.SharedModels.PlayFabResultCommon
    {
        public List<PlayerSimpleLeaderboardInfo> Statistics;
    }
}
