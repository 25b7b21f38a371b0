/*
 * Drives a leaderboard screen with two levels: a list of statistics for a period, then, after one
 * is tapped, the ranked players for that statistic. LeaderboardUI fetches data through ClientAPI
 * and caches each result by period or statistic name. It re-renders by dispatching
 * "CreateStatisticUI" or "CreateLeaderboardUI" on the "Meta" channel, which it handles itself
 * while enabled. Each dispatch happens twice: once before the request, to show cached data, and
 * again when the result arrives. uiflowDepth and the selected period or statistic name discard
 * renders meant for a view no longer shown. Row components read their values from Blackboards that
 * LeaderboardUI fills, and LeaderboardTimerUI counts down to a period's next reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Analytics.Experimental;

using PlayFab.ClientModels;

using NodeCanvas.Framework;

using TMPro;
using ParadoxNotion;

using RennoRen;
using EasyEditor;

namespace Snake
{
    
/// <summary>
/// Row for one ranked player; its values come from the Blackboard on the same GameObject, which the
/// caller fills before calling OnUpdate.
/// </summary>
public class LeaderboardPlayerUI : MonoBehaviour
{
    /// <summary>
    /// Set by LeaderboardUI; receives this row's Blackboard when the row is clicked.
    /// </summary>
    public System.Action<Blackboard> onClick;

    public TextMeshProUGUI rank;
    public TextMeshProUGUI displayName;
    public TextMeshProUGUI statisticValue;

    /// <summary>
    /// Shows placeholders each time the row is enabled, until OnUpdate fills it.
    /// </summary>
    public void OnEnable()
    {
        rank.text = "-";
        displayName.text = "-";
        statisticValue.text = "-";
    }

    public void OnUpdate()
    {
        var bb = GetComponent<Blackboard>();
        // Position is zero-based, so position 0 shows as rank 1.
        rank.text = (bb.GetVariable<int>("Position").value + 1).ToString();
        statisticValue.text = bb.GetVariable<int>("StatValue").value.ToString();
        displayName.text = bb.GetVariable<string>("DisplayName").value;
    }

    public void OnClick()
    {
        if (onClick != null)
        {
            onClick(GetComponent<Blackboard>());
        }
    }
}

public class LeaderboardSimulator : MonoBehaviour
{
    [Inspector]
    public void EnterLeaderboard()
    {
    }
}

/// <summary>
/// Row for one statistic in the period list, showing its name, icon, rank and rank movement, all
/// read from its Blackboard.
/// </summary>
public class LeaderboardStatisticUI : MonoBehaviour
{
    public System.Action<Blackboard> onClick;

    public TextMeshProUGUI rank;
    public TextMeshProUGUI displayName;
    public TextMeshProUGUI rankChanges;
    public UnityEngine.UI.Image arrowUpImg;
    public UnityEngine.UI.Image arrowDownImg;
    public UnityEngine.UI.Image leaderboardIcon;

    void OnEnable()
    {
        rank.text = "-";
        displayName.text = "-";
        rankChanges.text = "-";
    }

    /// <summary>
    /// Formats a movement with an explicit sign: 3 gives "+3", -2 gives "-2", and 0 gives "-", the
    /// same as the placeholder.
    /// </summary>
    string ToPositionChanges(int positionChanges)
    {
        if (positionChanges == 0)
        {
            return "-";
        }

        if (positionChanges > 0)
        {
            return string.Format("+{0}", positionChanges);
        }

        return string.Format("-{0}", -positionChanges);
    }

    public void OnUpdate()
    {
        var bb = GetComponent<Blackboard>();
        var positionChanges = bb.GetValue<int>("PositionChanges");
        var position = bb.GetValue<int>("Position");

        displayName.text = bb.GetValue<string>("DisplayName");

        // The sprite name comes from the "Format Leaderboard Icon" string-table format applied to
        // StatisticsIcon, and is looked up in the "Common" atlas of the "basic" bundle.
        string bundleName = "basic";
        string assetName = "Common";
        string statisticsIcon = bb.GetValue<string>("StatisticsIcon");
        string format = RennoRen.StringTable.Content().GetValue<string>("Format Leaderboard Icon");
        string targetIcon = string.Format(format, statisticsIcon);
        var targetAtlas = RennoRen.AssetBundleManager.LoadAsset<UnityEngine.U2D.SpriteAtlas>(bundleName, assetName);
        leaderboardIcon.sprite = targetAtlas.GetSprite(targetIcon);

        // A negative Position means no rank for this statistic, so rank and movement stay as
        // placeholders and the Animator is not touched.
        if (position >= 0)
        {
            rank.text = (position + 1).ToString();
            rankChanges.text = ToPositionChanges(positionChanges);

            // Animator "state" is 0 for no movement, 1 for a positive change and 2 for a negative
            // change.
            var animState = 0;
            if (positionChanges > 0)
            {
                animState = 1;
            }
            else if (positionChanges < 0)
            {
                animState = 2;
            }
            GetComponent<Animator>().SetInteger("state", animState);
        }
        else
        {
            rank.text = "-";
            rankChanges.text = "-";
        }

    }

    public void OnClick()
    {
        if (onClick != null)
        {
            onClick(GetComponent<Blackboard>());
        }
    }
}

/// <summary>
/// Shows the days, hours and minutes left until a reset time, refreshed every frame by a coroutine.
/// </summary>
public class LeaderboardTimerUI : MonoBehaviour
{
    public TextMeshProUGUI text;
    public float updatePeriod = 1f;

    /// <summary>
    /// UTC moment the countdown ends; it is compared against DateTime.UtcNow.
    /// </summary>
    DateTime endTime;

    public void Awake()
    {
    }

    public void Start()
    {
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

    /// <summary>
    /// Starts the coroutine by name so that StopCoroutine("StartTimer") can stop an earlier run,
    /// which keeps only one countdown alive across repeated calls.
    /// </summary>
    public void SetResetTime(DateTime endTime)
    {
        this.endTime = endTime;
        StopCoroutine("StartTimer");
        StartCoroutine("StartTimer");
    }

    public IEnumerator StartTimer()
    {
        // The loop ends once the reset time passes, leaving the last text on screen.
        while (DateTime.UtcNow < endTime)
        {
            var remainTime = endTime.Subtract(DateTime.UtcNow);
            text.text = StringUtils.TimeUnit(remainTime.Days, remainTime.Hours, remainTime.Minutes);
            yield return null;
        }
    }

    /// <summary>
    /// Inspector helper that starts a five-day countdown from now.
    /// </summary>
    [Inspector]
    public void ShowTimer()
    {
        endTime = DateTime.UtcNow.AddDays(5);
        StartCoroutine(StartTimer());
    }
}

/// <summary>
/// uiflowDepth 0 shows the statistic list for selectedPeriod; depth 1 shows the ranking for
/// selectedStatisticName.
/// </summary>
public class LeaderboardUI : MonoBehaviour
{
    /// <summary>
    /// Number of top ranks requested and shown in the fixed leaderboardTopPlayers slots; all other
    /// rows come from leaderboardPool.
    /// </summary>
    const int TOP_RANKER_COUNT = 3;

    /// <summary>
    /// Maps the two "Meta" event names to the render methods; it is registered on enable and
    /// unregistered on disable.
    /// </summary>
    RennoRen.MessageDispatchers delegates;

    public TextMeshProUGUI titleText;
    public TextMeshProUGUI userTotalCoinText;
    public GameObject scrollViewAnchor;
    public GameObject statisticAnchor;
    public GameObject leaderboardTopPlayerAnchor;
    public List<GameObject> leaderboardTopPlayers;
    public List<Animator> tab;
    public ObjectPool statisticPool;
    public ObjectPool leaderboardPool;

    public GameObject loadingObj;

    /// <summary>
    /// Cached results, keyed by period string and by statistic name. Each successful fetch
    /// overwrites its entry and entries are never cleared, so returning to a view shows the last
    /// data at once.
    /// </summary>
    Dictionary<string, GetCloudPlayerSimpleLeaderboardInfoResult> statisticsDict;
    Dictionary<string, GetCloudPlayerLeaderboardInfoResult> rankersDict;

    /// <summary>
    /// periods holds the values sent in requests and tabTitles the headings shown; both are indexed
    /// by selectedPeriod, so tab 2 requests "Manually" and shows "Life Time".
    /// </summary>
    string[] periods = new string[3] { "Daily", "Weekly", "Manually"};
    string[] tabTitles = new string[3] { "Daily", "Weekly", "Life Time" };

    int uiflowDepth = 0;
    /// <summary>
    /// -1 means no tab is chosen, so the next OnUpdateTab always fetches, even for tab 0.
    /// </summary>
    int selectedPeriod = -1;
    string selectedStatisticName;

    /// <summary>
    /// Only a change of tab triggers a fetch; clicking the active tab does nothing.
    /// </summary>
    public void OnUpdateTab(int tabIndex)
    {
        if (selectedPeriod != tabIndex)
        {
            selectedPeriod = tabIndex;
            UpdateStatistics(periods[selectedPeriod]);
        }
    }

    public void OnClickDaily()
    {
        OnUpdateTab(0);
    }

    public void OnClickWeekly()
    {
        OnUpdateTab(1);
    }

    public void OnClickLifeTime()
    {
        OnUpdateTab(2);
    }

    void Awake()
    {
        statisticsDict = new Dictionary<string, GetCloudPlayerSimpleLeaderboardInfoResult>();
        rankersDict = new Dictionary<string, GetCloudPlayerLeaderboardInfoResult>();
        delegates = new RennoRen.MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
        {
            { "CreateStatisticUI", CreateStatisticUI },
            { "CreateLeaderboardUI", CreateLeaderboardUI },
        });
    }

    /// <summary>
    /// Enabling records a screen visit, starts listening on "Meta" and opens the Daily tab;
    /// OnDisable resets selectedPeriod, so Daily is fetched again every time the screen opens.
    /// </summary>
    public void OnEnable()
    {
        StandardEvent.ScreenVisit(ScreenName.Leaderboard.ToString(), null);
        MessageDispatcher.Register("Meta", delegates.Delegate);

        OnUpdateTab(0);
    }

    public void OnDisable()
    {
        selectedPeriod = -1;
        // On disable, rows are destroyed rather than returned to their pools.
        RennoRenGameObject.DestroyChildren(scrollViewAnchor);
        MessageDispatcher.UnRegister("Meta", delegates.Delegate);
    }

    public void ReturnToPool()
    {
        // The count is read once and child 0 is taken on every pass, so each pass expects the
        // previous ReturnToPool to have moved its row off scrollViewAnchor.
        var count = scrollViewAnchor.transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            scrollViewAnchor.transform.GetChild(0).GetComponent<PooledObject>().ReturnToPool();
        }
    }

    /// <summary>
    /// Copies one statistic summary into the Blackboard keys that LeaderboardStatisticUI.OnUpdate
    /// and OnStatisticClick read.
    /// </summary>
    public void Serialize(Blackboard bb, PlayerSimpleLeaderboardInfo simpleInfo)
    {
        BlackboardUtils.SetOrCreateValue(bb, "StatisticName", simpleInfo.StatisticName);
        BlackboardUtils.SetOrCreateValue(bb, "DisplayName", simpleInfo.DisplayName);
        BlackboardUtils.SetOrCreateValue(bb, "StatisticsIcon", simpleInfo.StatisticsIcon);

        BlackboardUtils.SetOrCreateValue(bb, "PositionChanges", simpleInfo.PositionChanges);
        BlackboardUtils.SetOrCreateValue(bb, "Position", simpleInfo.Position);

        BlackboardUtils.SetOrCreateValue(bb, "NextReset", simpleInfo.NextReset);
    }

    public void CreateStatisticUI(EventData eventData)
    {
        // Skips statistic renders while the ranking view is open, and renders for any period other
        // than the selected one, such as a late Daily result arriving after the Weekly tab was
        // picked.
        if (uiflowDepth == 1)
        {
            return;
        }

        if ((eventData as EventData<string>).value != periods[selectedPeriod])
        {
            return;
        }

        // Rows from the previous render are returned first, so the two dispatches for one period
        // do not stack rows.
        ReturnToPool();
        statisticAnchor.SetActive(true);
        leaderboardTopPlayerAnchor.SetActive(false);

        titleText.text = tabTitles[selectedPeriod];

        // Turns on only the selected tab's "On" animator flag.
        for (int i = 0; i < tab.Count; ++i)
        {
            tab[i].SetBool("On", i == selectedPeriod);
        }

        var period = periods[selectedPeriod];
        // Before a period's first result arrives, this leaves the list empty with only the title
        // and tabs updated.
        if (statisticsDict.ContainsKey(period))
        {
            // Every statistic in a period shares one reset, so the first entry's NextReset drives
            // the tab timer. An empty list leaves the timer as it is.
            var list = statisticsDict[period].Statistics;
            if (list.Count > 0)
                tab[selectedPeriod].GetComponent<LeaderboardTimerUI>().SetResetTime(list[0].NextReset);
            for (int i = 0; i < list.Count; ++i)
            {
                var obj = statisticPool.GetObject();
                obj.transform.SetParent(scrollViewAnchor.transform, false);
                Serialize(obj.GetComponent<Blackboard>(), list[i]);
                var ui = obj.GetComponent<LeaderboardStatisticUI>();
                ui.onClick = OnStatisticClick;
                ui.OnUpdate();
            }
        }
    }

    public void CreateLeaderboardUI(EventData eventData)
    {
        // Mirrors CreateStatisticUI's guard: renders only at depth 1 and only for the currently
        // selected statistic.
        if (uiflowDepth == 0)
        {
            return;
        }

        if ((eventData as EventData<string>).value != selectedStatisticName)
        {
            return;
        }

        ReturnToPool();
        statisticAnchor.SetActive(false);
        leaderboardTopPlayerAnchor.SetActive(true);

        if (rankersDict.ContainsKey(selectedStatisticName))
        {
            var rankPlayers = rankersDict[selectedStatisticName].RankPlayers;
            var aroundPlayers = rankersDict[selectedStatisticName].AroundPlayers;
            for (int i = 0; i < rankPlayers.Count; ++i)
            {
                GameObject obj = null;
                // The first TOP_RANKER_COUNT rank players reuse the fixed podium objects in slots
                // 0-2; pooled rows are used for rank players only past that count.
                if (i < TOP_RANKER_COUNT)
                {
                    obj = leaderboardTopPlayers[i];
                }
                else
                {
                    obj = leaderboardPool.GetObject();
                    obj.transform.SetParent(scrollViewAnchor.transform, false);
                }

                LeaderboardPlayerUI ui;
                {
                    var blackboard = obj.GetComponent<Blackboard>();
                    PlayFabClientModelsToBlackboard.Serialize(blackboard, rankPlayers[i]);
                    ui = obj.GetComponent<LeaderboardPlayerUI>();
                    ui.onClick = OnPlayerClick;
                    ui.OnUpdate();
                }
            }

            // Players around the current player always get pooled rows, placed under any pooled
            // rank rows.
            for (int i = 0; i < aroundPlayers.Count; ++i)
            {
                var obj = leaderboardPool.GetObject();
                obj.transform.SetParent(scrollViewAnchor.transform, false);

                LeaderboardPlayerUI ui;
                {
                    var blackboard = obj.GetComponent<Blackboard>();
                    PlayFabClientModelsToBlackboard.Serialize(blackboard, aroundPlayers[i]);
                    ui = obj.GetComponent<LeaderboardPlayerUI>();
                    ui.onClick = OnPlayerClick;
                    ui.OnUpdate();
                }
            }
        }
    }

    /// <summary>
    /// Switches to the statistic list for a period: it renders the cached copy at once, then
    /// fetches and renders again.
    /// </summary>
    void UpdateStatistics(string period)
    {
        uiflowDepth = 0;

        // The spinner is shown only when nothing is cached for the period. Hiding it goes through
        // the "FinishLoading" event on the "Leaderboard" channel.
        if (!statisticsDict.ContainsKey(period))
        {
            loadingObj.SetActive(true);
        }
        MessageDispatcher.Dispatch("Meta", new EventData<string>("CreateStatisticUI", period));

        var request = new GetCloudPlayerSimpleLeaderboardInfoRequest();
        request.Period = period;
        ClientAPI.GetPlayerSimpleLeaderboardInfo(request, (result) => {

            // FinishLoading is sent before caching, while the key is still missing, so it is sent
            // only for the load that turned the spinner on.
            if (!statisticsDict.ContainsKey(period))
            {
                MessageDispatcher.Dispatch("Leaderboard", new EventData("FinishLoading"));
            }

            statisticsDict[period] = result;
            MessageDispatcher.Dispatch("Meta", new EventData<string>("CreateStatisticUI", period));
        }, (error) => {
            // A failed first load hides the spinner it turned on.
            if (!statisticsDict.ContainsKey(period))
            {
                MessageDispatcher.Dispatch("Leaderboard", new EventData("FinishLoading"));
            }
        });
    }

    /// <summary>
    /// Opens the ranking for a statistic with the same show-cache-then-fetch pattern, but the
    /// spinner is always shown and always finished, on success or on error.
    /// </summary>
    void UpdateRanks(string statisticName)
    {
        selectedStatisticName = statisticName;
        uiflowDepth = 1;

        loadingObj.SetActive(true);
        MessageDispatcher.Dispatch("Meta", new EventData<string>("CreateLeaderboardUI", statisticName));

        var request = new GetCloudPlayerLeaderboardInfoRequest();
        request.StatisticName = statisticName;
        // Asks for up to 5 players around the current player and the top TOP_RANKER_COUNT.
        request.MaxAroundPlayerResultsCount = 5;
        request.MaxRankPlayerResultsCount = TOP_RANKER_COUNT;

        ClientAPI.GetPlayerLeaderboardInfo(request, (result) => {

            Debug.Log("UpdateRanks: \n" + PlayFab.Json.JsonWrapper.SerializeObject(result));

            MessageDispatcher.Dispatch("Leaderboard", new EventData("FinishLoading"));
            rankersDict[statisticName] = result;
            MessageDispatcher.Dispatch("Meta", new EventData<string>("CreateLeaderboardUI", statisticName));
        }, (error) => {
            MessageDispatcher.Dispatch("Leaderboard", new EventData("FinishLoading"));
        });
    }

    public void OnStatisticClick(Blackboard bb)
    {
        UpdateRanks(bb.GetValue<string>("StatisticName"));
    }

    public void OnPlayerClick(Blackboard bb)
    {
        Debug.Log("OnPlayerClick");
    }

    /// <summary>
    /// Back from the statistic list leaves the screen via "ReturnToMenu"; back from a ranking
    /// returns to the current period's list.
    /// </summary>
    public void OnClickBackButton()
    {
        // Hides the spinner directly so a pending load does not leave it over the next view.
        loadingObj.SetActive(false);
        if (uiflowDepth == 0)
        {
            MessageDispatcher.Dispatch("Game", new EventData("ReturnToMenu"));
        }
        else if(uiflowDepth == 1)
        {
            // The period is unchanged here, so OnUpdateTab does nothing; the next line does the
            // refresh and resets uiflowDepth to 0.
            OnUpdateTab(selectedPeriod);
            UpdateStatistics(periods[selectedPeriod]);
        }
    }
}
}
