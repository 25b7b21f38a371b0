/*
 * Shows a "new record" banner when the live coin or point value passes a stored player statistic.
 * GameStart must run first: it reads the coin and point variables and copies the player statistics
 * into a six-slot array. CoinCollect and PointCollect compare a live value with its three slots in
 * the order manual, weekly, daily. They show the first match and then turn off further alerts of
 * that kind.
 */
using NodeCanvas.Framework;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace Snake
{
    public class SnakeNewRecordUI : MonoBehaviour
    {
        public TextMeshProUGUI textDescription;

        private Variable<int> coin;
        private Variable<int> point;
        private List<Blackboard> statistics;

        private int[] records;
        private bool alertCoin;
        private bool alertPoint;

        /// <summary>
        /// Slots 0–2 hold coin records and 3–5 hold point records; a statistic name missing here
        /// makes GameStart throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, int> indexTable = new Dictionary<string, int>
        {
            {"CoinManually",  0 },
            {"CoinWeekly",    1 },
            {"CoinDaily",     2 },
            {"PointManually", 3 },
            {"PointWeekly",   4 },
            {"PointDaily",    5 },
        };

        /// <summary>
        /// Banner text for each slot, in the same order as indexTable.
        /// </summary>
        private string[] RECORDS_TABLES = new string[]
        { "NEW RECORD!!", "WEEKLY NEW RECORD!!", "DAILY NEW RECORD!!"
        , "NEW RECORD!!", "WEEKLY NEW RECORD!!", "DAILY NEW RECORD!!"};

        private void OnDisable()
        {
            gameObject.SetActive(false);
        }

        public void GameStart()
        {
            coin = RennoRen.ContentBlackboard.Get().GetVariable<int>("Coin");
            point = RennoRen.ContentBlackboard.Get().GetVariable<int>("Point");
            statistics = RennoRen.MainBlackboard.Get().GetValue<List<Blackboard>>("PlayerStatistics");

            records = new int[6];
            foreach (Blackboard statistic in statistics)
            {
                // A statistic "PointWeekly" with Value 120 stores 120 in records[4]; slots with no
                // statistic stay 0.
                records[indexTable[statistic.GetValue<string>("StatisticName")]] = statistic.GetValue<int>("Value");
            }
            alertCoin = false;
            alertPoint = true;
        }

        public void CoinCollect()
        {
            // Skipping while the banner is visible keeps its current text from being replaced.
            if (alertCoin == false || gameObject.activeSelf == true)
                return;

            // Manually, Weekly, Daily
            for (int i = 0; i < 3; ++i)
            {
                if (records[i] > 0 && coin.value > records[i])
                {
                    alertCoin = false;
                    textDescription.text = RECORDS_TABLES[i];
                    gameObject.SetActive(true);
                    return;
                }
            }
        }

        public void PointCollect()
        {
            if (alertPoint == false || gameObject.activeSelf == true)
                return;

            // Manually, Weekly, Daily
            for (int i = 3; i < 6; ++i)
            {
                // A zero slot counts as no record. The first slot that matches wins: with point
                // 130, records[3]=150 and records[4]=120, the banner shows "WEEKLY NEW RECORD!!".
                if (records[i] > 0 && point.value > records[i])
                {
                    alertPoint = false;
                    textDescription.text = RECORDS_TABLES[i];
                    gameObject.SetActive(true);
                    return;
                }
            }
        }
    }
}
