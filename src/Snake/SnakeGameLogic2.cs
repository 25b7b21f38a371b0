/*
 * Runs the rules of one snake round: Awake binds typed handles to named variables on the content
 * blackboard, and while enabled the component handles "CollisionEnter" and "TriggerEnter" messages
 * on the "Game" channel. Collisions take damage off the hearts and announce "Die" at zero;
 * triggers add coin and point scaled by their multipliers, grow the combo, and announce the
 * current random box once the combo reaches that box's ComboCondition. Boxes come from Strip, a
 * list of indices into per-item blackboards, advanced by NextRandomBox. The expected order is
 * GameInit, GameStart, then GameOver; FixedUpdate ticks the timers only between GameStart and
 * GameOver, and GameOver sends the round's totals through ClientAPI.
 */
#pragma warning disable 0414

using System;
using System.Collections.Generic;

using UnityEngine;

using NodeCanvas.Framework;

using RennoRen;
using ParadoxNotion;

using PlayFab.ClientModels;

namespace Snake
{
    public class SnakeGameLogic2 : MonoBehaviour
    {
        /// <summary>
        /// Handles bound in Awake; the properties below read and write through them, so the values
        /// live on the shared content blackboard and anything reading the same names sees them.
        /// </summary>
        private Variable<string> mapId;
        private Variable<string> characterId;
        private Variable<string> characterInstanceId;
        private Variable<int> maxHeart;
        private Variable<float> comboTimeLimit;
        private Variable<DateTime> gameStartTime;
        private Variable<DateTime> gameOverTime;
        private Variable<float> playingTime;
        private Variable<int> heart;
        private Variable<int> coin;
        private Variable<int> coinMultiplier;
        private Variable<float> coinMultiplierTime;
        private Variable<int> point;
        private Variable<int> pointMultiplier;
        private Variable<float> pointMultiplierTime;
        private Variable<int> combo;
        private Variable<float> comboTime;
        private Variable<List<int>> strip;
        private Variable<List<string>> stripItems;
        private Variable<List<Blackboard>> stripBBs;
        private Variable<int> stripIndex;

        /// <summary>
        /// Counts of ResetWall and ResetSnake effects in the current round; zeroed in GameStart and
        /// sent as statistics in GameOver.
        /// </summary>
        private int resetWallCount;
        private int resetSnakeCount;

        /// <summary>
        /// Each property is a direct pass-through to its blackboard handle, with no caching or
        /// checks.
        /// </summary>
        private string MapId {
            get {
                return mapId.value;
            }
            set {
                mapId.value = value;
            }
        }

        private string CharacterId {
            get {
                return characterId.value;
            }
        }

        private string CharacterInstanceId {
            get {
                return characterInstanceId.value;
            }
        }

        private int MaxHeart {
            get {
                return maxHeart.value;
            }

            set {
                maxHeart.value = value;
            }
        }

        private float ComboTimeLimit {
            get {
                return comboTimeLimit.value;
            }
            set {
                comboTimeLimit.value = value;
            }
        }

        private DateTime GameStartTime {
            get {
                return gameStartTime.value;
            }
            set {
                gameStartTime.value = value;
            }
        }

        private DateTime GameOverTime {
            get {
                return gameOverTime.value;
            }
            set {
                gameOverTime.value = value;
            }
        }

        private float PlayingTime {
            get {
                return playingTime.value;
            }
            set {
                playingTime.value = value;
            }
        }

        private int Heart {
            get {
                return heart.value;
            }

            set {
                heart.value = value;
            }
        }

        private int Coin {
            get {
                return coin.value;
            }

            set {
                coin.value = value;
            }
        }

        private int CoinMultiplier {
            get {
                return coinMultiplier.value;
            }
            set {
                coinMultiplier.value = value;
            }
        }

        private float CoinMultiplierTime {
            get {
                return coinMultiplierTime.value;
            }
            set {
                coinMultiplierTime.value = value;
            }
        }

        private int Point {
            get {
                return point.value;
            }
            set {
                point.value = value;
            }
        }

        private int PointMultiplier {
            get {
                return pointMultiplier.value;
            }
            set {
                pointMultiplier.value = value;
            }
        }

        private float PointMultiplierTime {
            get {
                return pointMultiplierTime.value;
            }
            set {
                pointMultiplierTime.value = value;
            }
        }

        private int Combo {
            get {
                return combo.value;
            }

            set {
                combo.value = value;
            }
        }

        private float ComboTime {
            get {
                return comboTime.value;
            }
            set {
                comboTime.value = value;
            }
        }

        private List<int> Strip {
            get {
                return strip.value;
            }
            set {
                strip.value = value;
            }
        }

        private List<string> StripItems {
            get {
                return stripItems.value;
            }
            set {
                stripItems.value = value;
            }
        }

        private List<Blackboard> StripBBs {
            get {
                return stripBBs.value;
            }
            set {
                stripBBs.value = value;
            }
        }

        private int StripIndex {
            get {
                return stripIndex.value;
            }
            set {
                stripIndex.value = value;
            }
        }

        /// <summary>
        /// Maps message names to handlers; the same instance's Delegate is registered and
        /// unregistered so the two calls match.
        /// </summary>
        private MessageDispatchers delegates;
        /// <summary>
        /// Keyed by a box blackboard's "ItemId"; any other ItemId makes RandomBoxOpen do nothing.
        /// </summary>
        private Dictionary<string, Action<Blackboard>> randomBoxDelegates;

        /// <summary>
        /// Set in GameStart and cleared in GameOver; FixedUpdate does nothing while false.
        /// </summary>
        private bool isPlaying;

        /// <summary>
        /// Every handle comes from the content blackboard, not from a blackboard on this object.
        /// </summary>
        private Variable<T> GetVariable<T>(string variableName)
        {
            Blackboard bb = ContentBlackboard.Get();
            return bb.GetVariable<T>(variableName);
        }

        /// <summary>
        /// The strip entry is an index into StripBBs, not into Strip: with Strip [2, 0, 1] and
        /// StripIndex 0, box 2 is current.
        /// </summary>
        private int GetRandomBox()
        {
            return Strip[StripIndex];
        }

        /// <summary>
        /// Binds every handle once; the properties throw until this has run, because the handles
        /// are still null.
        /// </summary>
        private void Awake()
        {
            //
            // Variable
            //
            mapId = this.GetVariable<string>("MapId");
            characterId = this.GetVariable<string>("CharacterId");
            characterInstanceId = this.GetVariable<string>("CharacterInstanceId");

            maxHeart = this.GetVariable<int>("MaxHeart");
            comboTimeLimit = this.GetVariable<float>("ComboTimeLimit");

            gameStartTime = this.GetVariable<DateTime>("GameStartTime");
            gameOverTime = this.GetVariable<DateTime>("GameOverTime");
            playingTime = this.GetVariable<float>("PlayingTime");

            heart = this.GetVariable<int>("Heart");
            coin = this.GetVariable<int>("Coin");
            point = this.GetVariable<int>("Point");

            coinMultiplier = this.GetVariable<int>("CoinMultiplier");
            coinMultiplierTime = this.GetVariable<float>("CoinMultiplierTime");

            pointMultiplier = this.GetVariable<int>("PointMultiplier");
            pointMultiplierTime = this.GetVariable<float>("PointMultiplierTime");

            combo = this.GetVariable<int>("Combo");
            comboTime = this.GetVariable<float>("ComboTime");

            strip = this.GetVariable<List<int>>("Strip");
            stripItems = this.GetVariable<List<string>>("StripItems");
            stripBBs = this.GetVariable<List<Blackboard>>("StripBBs");
            stripIndex = this.GetVariable<int>("StripIndex");

            //
            // Message Dispatcher
            //
            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>() {
                { "CollisionEnter", CollisionEnter },
                { "TriggerEnter", TriggerEnter },
            });

            randomBoxDelegates = new Dictionary<string, Action<Blackboard>>() {
                { "RandomCoin", RandomCoin },
                { "RandomPointMultiplier", RandomPointMultiplier },
                { "ResetWall", ResetWall },
                { "ResetSnake", ResetSnake },
            };
        }

        /// <summary>
        /// Registration follows the enabled state, so a disabled component ignores game messages.
        /// </summary>
        private void OnEnable()
        {
            MessageDispatcher.Register("Game", delegates.Delegate);
        }

        private void OnDisable()
        {
            MessageDispatcher.UnRegister("Game", delegates.Delegate);
        }

        /// <summary>
        /// Resets the round state on the blackboard and rebuilds StripBBs; it must run before
        /// GameStart because TriggerEnter and NextRandomBox index StripBBs.
        /// </summary>
        public void GameInit()
        {
            Heart = this.MaxHeart;
            Coin = 0;

            Point = 0;

            // Both multipliers start at 1, the neutral factor; GameStart later sets the coin
            // multiplier again.
            CoinMultiplier = 1;
            CoinMultiplierTime = 0;

            PointMultiplier = 1;
            PointMultiplierTime = 0;

            Combo = 0;
            ComboTime = this.ComboTimeLimit;

            // 從當下開始跑
            // 製造不確定感
            StripIndex = UnityEngine.Random.Range(0, Strip.Count);

            // Rebuilt in StripItems order, so Strip values index this list.
            StripBBs.Clear();

            Blackboard mainBlackboard = MainBlackboard.Get();
            Blackboard randomBoxBlackboard = mainBlackboard.GetValue<Blackboard>("RandomBox");

            for (int i = 0; i < StripItems.Count; ++i) {
                StripBBs.Add(randomBoxBlackboard.GetValue<Blackboard>(StripItems[i]));
            }

            // Steps one past the random start and rolls that box's Value, so with start 3 of 4 the
            // first box is at index 0.
            NextRandomBox();
        }

        /// <summary>
        /// The golden bone item doubles coin gain for the round by replacing the multiplier of 1
        /// that GameInit set; isPlaying is set last so timers start only after setup.
        /// </summary>
        public void GameStart()
        {
            Blackboard mainBlackboard = MainBlackboard.Get();
            Blackboard userInventoryBlackboard = mainBlackboard.GetValue<Blackboard>("UserInventory");

            if (userInventoryBlackboard.GetVariable(ApplicationSettings.GetBundleItemId("goldenbone"), null) != null) {
                CoinMultiplier = 2;
            } else {
                CoinMultiplier = 1;
            }

            GameStartTime = DateTime.UtcNow;

            resetWallCount = 0;
            resetSnakeCount = 0;

            StandardEvent.GameStart();

            isPlaying = true;
        }

        /// <summary>
        /// Playing time comes from the two UTC stamps: 150.5 elapsed seconds store 150.5 in
        /// PlayingTime, and every integer statistic below receives 150 after truncation.
        /// </summary>
        public void GameOver()
        {
            GameOverTime = DateTime.UtcNow;

            TimeSpan playingTimeSpan = GameOverTime - GameStartTime;
            this.PlayingTime = (float)playingTimeSpan.TotalSeconds;

            StandardEvent.GameOver(0, null, new Dictionary<string, object>() {
                { "map_id", this.MapId },
                { "character_id", this.CharacterId },
                { "coin", this.Coin },
                { "point", this.Point },
                { "playing_time", this.PlayingTime },
            });

            StandardEvent.Custom("add_credit", new Dictionary<string, object>() {
                { "action_id", "game" },
                { "amount", this.Coin },
            });

            // Coin and Point go as two separate single-statistic requests before the batch below.
            UpdateCloudPlayerStatisticRequest coinRequest = new UpdateCloudPlayerStatisticRequest();
            coinRequest.StatisticName = "Coin";
            coinRequest.Value = this.Coin;
            ClientAPI.UpdatePlayerStatistic(coinRequest);

            UpdateCloudPlayerStatisticRequest pointRequest = new UpdateCloudPlayerStatisticRequest();
            pointRequest.StatisticName = "Point";
            pointRequest.Value = this.Point;
            ClientAPI.UpdatePlayerStatistic(pointRequest);

            // Each round reports its own values; TotalPlayingCount is always 1 per call, and both
            // playing-time entries carry the same number.
            List<StatisticUpdate> playerStatistic = new List<StatisticUpdate>() {
                new StatisticUpdate() {
                    StatisticName = "TotalPlayingTime",
                    Value = (int)PlayingTime,
                },
                new StatisticUpdate() {
                    StatisticName = "MaxPlayingTime",
                    Value = (int)PlayingTime,
                },
                new StatisticUpdate() {
                    StatisticName = "TotalPlayingCount",
                    Value = 1,
                },
                new StatisticUpdate() {
                    StatisticName = "TotalEarnCoin",
                    Value = Coin,
                },
                new StatisticUpdate() {
                    StatisticName = "ResetWall",
                    Value = resetWallCount,
                },
                new StatisticUpdate() {
                    StatisticName = "ResetSnake",
                    Value = resetSnakeCount,
                },
            };

            ClientAPI.UpdatePlayerStatistics(playerStatistic);

            // Character statistics are keyed by the instance id, not by CharacterId, which only
            // goes into the GameOver event.
            string characterId = this.CharacterInstanceId;
            Dictionary<string, int> characterStatistic = new Dictionary<string, int>() {
                { "TotalPlayingTime", (int)PlayingTime },
                { "MaxPlayingTime", (int)PlayingTime },
                { "TotalPlayingCount", 1 },
                { "TotalEarnCoin", this.Coin },
            };
            ClientAPI.UpdateCharacterStatistics(characterId, characterStatistic);
            
            Blackboard mainBlackboard = MainBlackboard.Get();
            // The round's coin is credited as the "CO" currency, with the UserVirtualCurrency
            // blackboard passed along to the call.
            ClientAPI.AddUserVirtualCurrency("CO", this.Coin, mainBlackboard.GetValue<Blackboard>("UserVirtualCurrency"));

            isPlaying = false;
        }

        /// <summary>
        /// Assumes the message carries a HitInfo2D; victims without a Blackboard or without a
        /// positive "Damage" are ignored.
        /// </summary>
        private void CollisionEnter(EventData eventData)
        {
            HitInfo2D info = ((EventData<HitInfo2D>)eventData).value;

            Blackboard entityBB = info.Victim.GetComponent<Blackboard>();
            if (entityBB == null) {
                return;
            }
            
            // 會死
            Variable<int> damageVariable = entityBB.GetVariable<int>("Damage");
            if (damageVariable != null && damageVariable.value > 0) {
                // Hearts clamp at zero: Heart 1 and Damage 3 give Heart 0, a "Damage" message
                // carrying 3, and then "Die"; a further damaging hit at zero dispatches "Die"
                // again.
                Heart = Mathf.Max(Heart - damageVariable.value, 0);
                MessageDispatcher.Dispatch("Game", new EventData<int>("Damage", damageVariable.value));

                if (Heart == 0) {
                    MessageDispatcher.Dispatch("Game", new EventData<HitInfo2D>("Die", info));
                }
            }
        }

        /// <summary>
        /// Only victims with a positive "Coin" count; each such pickup scales the raw coin by both
        /// multipliers, adds one to Combo and refills ComboTime. With Coin 1, CoinMultiplier 2 and
        /// PointMultiplier 3, Coin grows by 2 and Point by 3.
        /// </summary>
        private void TriggerEnter(EventData eventData)
        {
            HitInfo2D info = ((EventData<HitInfo2D>)eventData).value;

            Blackboard entityBB = info.Victim.GetComponent<Blackboard>();
            if (entityBB == null) {
                return;
            }

            Variable<int> coinVariable = entityBB.GetVariable<int>("Coin");
            if (coinVariable != null && coinVariable.value > 0) {
                // Coin
                int earnCoin = coinVariable.value * CoinMultiplier;
                Coin += earnCoin;
                
                // Point
                int earnPoint = coinVariable.value * PointMultiplier;
                Point += earnPoint;

                // Combo
                Combo += 1;
                ComboTime = ComboTimeLimit;

                // 吃豆子後的動作
                info.Victim.GetComponent<SnakeItemBehaviour>().onCollect.Invoke();

                // --------------------------------
                MessageDispatcher.Dispatch("Game", new EventData<ScoreInfo>("CoinCollect", new ScoreInfo() {
                    earnScore = earnCoin,
                    totalScore = this.Coin,
                }));

                MessageDispatcher.Dispatch("Game", new EventData<ScoreInfo>("PointCollect", new ScoreInfo() {
                    earnScore = earnPoint,
                    totalScore = this.Point,
                }));

                MessageDispatcher.Dispatch("Game", new EventData<int>("ComboChanged", Combo));
                MessageDispatcher.Dispatch("Game", new EventData<Vector3>("UpdateLastHitCoinPosition", info.Victim.transform.position));
                // --------------------------------

                int arrayIndex = GetRandomBox();
                // The test is equality, so with ComboCondition 5 the box opens on exactly the
                // fifth pickup since the last reset; only "RandomBoxOpen" is dispatched here, and
                // the effect runs when RandomBoxOpen(int) is called with that index.
                if (Combo == StripBBs[arrayIndex].GetValue<int>("ComboCondition")) {
                    MessageDispatcher.Dispatch("Game", new EventData<int>("RandomBoxOpen", arrayIndex));

                    // The strip advances before Combo resets, so the next box's condition is
                    // counted from zero while ComboTime stays refilled.
                    NextRandomBox();
                    
                    Combo = 0;

                    MessageDispatcher.Dispatch("Game", new EventData<int>("ComboReset", Combo));
                }
            }
        }

        /// <summary>
        /// randomBox is an index into StripBBs, the value carried by the "RandomBoxOpen" message.
        /// </summary>
        public void RandomBoxOpen(int randomBox)
        {
            Blackboard itemBB = StripBBs[randomBox];

            Action<Blackboard> action;
            if (randomBoxDelegates.TryGetValue(itemBB.GetValue<string>("ItemId"), out action)) {
                action(itemBB);
            }
        }

        private void RandomCoin(Blackboard item)
        {
            // Only announces the rolled Value; Coin is not changed here.
            MessageDispatcher.Dispatch("Game", new EventData<int>("RandomCoin", item.GetValue<int>("Value")));
        }

        private void RandomPointMultiplier(Blackboard item)
        {
            // Value is the weighted roll made by NextRandomBox when Values and Weights exist;
            // FixedUpdate counts Duration down and drops the multiplier back to 1.
            PointMultiplier = item.GetValue<int>("Value");
            PointMultiplierTime = item.GetValue<float>("Duration");
            MessageDispatcher.Dispatch("Game", new EventData<int>("PointMultiplier", PointMultiplier));
        }

        private void ResetWall(Blackboard item)
        {
            resetWallCount += 1;

            MessageDispatcher.Dispatch("Game", new EventData("ResetWall"));
        }

        private void ResetSnake(Blackboard item)
        {
            resetSnakeCount += 1;

            MessageDispatcher.Dispatch("Game", new EventData("ResetSnake"));
        }

        public void Die()
        {
            // Only dispatches "GameOver"; it does not call GameOver itself.
            MessageDispatcher.Dispatch("Game", new EventData("GameOver"));
        }

        /// <summary>
        /// Returns a Values entry chosen by Weights, or -1 when either list is null; Values needs
        /// an entry for every weight index, and a negative entry in Values looks the same as no
        /// result to NextRandomBox.
        /// </summary>
        private int GetWeightRandomValue(Blackboard bb)
        {
            Variable<List<int>> valuesVariable = bb.GetVariable<List<int>>("Values");
            Variable<List<int>> weightsVariable = bb.GetVariable<List<int>>("Weights");

            if (valuesVariable.value == null || weightsVariable.value == null) {
                return -1;
            }

            int totalWeight;
            List<int> accumulatedWeights = RandomUtils.GetAccumulatedWeightList(weightsVariable.value, out totalWeight);
            return valuesVariable.value[RandomUtils.WeightRandom(accumulatedWeights, totalWeight)];
        }

        private void NextRandomBox()
        {
            // Wraps to the start: with 3 entries, index 2 moves to 3, which exceeds 2, so it
            // becomes 0.
            StripIndex += 1;
            if (StripIndex > Strip.Count - 1) {
                StripIndex = 0;
            }

            int arrayIndex = GetRandomBox();
            Blackboard itemBB = StripBBs[arrayIndex];

            // The roll overwrites the box blackboard's "Value", so RandomCoin and
            // RandomPointMultiplier use the amount picked here.
            int randomValue = GetWeightRandomValue(itemBB);
            if (randomValue >= 0) {
                itemBB.SetValue("Value", randomValue);
            }
        }

        private void FixedUpdate()
        {
            if (isPlaying) {
                //----------------
                // PointMultiplier
                if (PointMultiplier > 1) {
                    PointMultiplierTime -= Time.fixedDeltaTime;
                    if (PointMultiplierTime < 0) {
                        PointMultiplier = 1;
                        PointMultiplierTime = 0;

                        MessageDispatcher.Dispatch("Game", new EventData<int>("PointMultiplier", PointMultiplier));
                    }
                }

                //----------------
                // Combo
                ComboTime -= Time.fixedDeltaTime;
                // ComboTime drops every step, even at Combo 0: with ComboTimeLimit 2 and a 0.02
                // step it passes zero about 100 steps after the last pickup, resetting Combo and
                // moving to the next box without opening it.
                if (ComboTime < 0) {
                    // Combo late
                    Combo = 0;
                    ComboTime = ComboTimeLimit;

                    MessageDispatcher.Dispatch("Game", new EventData<int>("ComboReset", Combo));

                    NextRandomBox();

                    // Only this timeout path dispatches "RandomBoxChanged"; advances from GameInit
                    // and from an opened box do not.
                    MessageDispatcher.Dispatch("Game", new EventData<int>("RandomBoxChanged", GetRandomBox()));
                }
            }
        }
    }
}
