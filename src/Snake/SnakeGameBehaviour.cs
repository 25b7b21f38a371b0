/*
 * Relays game messages to UnityEvents wired in the inspector. Awake builds a MessageDispatchers
 * from a table pairing message names with private handlers. OnEnable and OnDisable register and
 * unregister its Delegate on the "Game" channel, so messages arrive only while the component is
 * enabled. Each handler casts the EventData to the generic EventData of the type it expects and
 * invokes the matching event with that value. A payload of a different type makes the cast throw
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using RennoRen;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using NodeCanvas.Framework;
using ParadoxNotion;

namespace Snake {
    public class SnakeGameBehaviour : MonoBehaviour {

        [Header("Game Events")]
        public UnityEvent onGameInit;
        public UnityEvent onGameStart;
        public UnityEvent onGameOver;

        /// <summary>
        /// Receives the amount just earned. The text event beside it receives the running total as
        /// a string.
        /// </summary>
        public UnityIntEvent onCoinCollect;
        public UnityStringEvent onCoinCollectTotalText;

        public UnityIntEvent onPointCollect;
        public UnityStringEvent onPointCollectTotalText;

        /// <summary>
        /// The multiplier, combo and random box events each receive the int carried by their
        /// message, forwarded unchanged.
        /// </summary>
        public UnityIntEvent onPointMultiplier;
        public UnityIntEvent onComboChanged;
        public UnityIntEvent onComboReset;

        public UnityIntEvent onRandomBoxOpen;
        public UnityIntEvent onRandomBoxChanged;
        public UnityIntEvent onRandomCoin;

        /// <summary>
        /// Raised with no argument; any payload on the ResetWall message is ignored.
        /// </summary>
        public UnityEvent onResetWall;
        public UnityIntEvent onCompleteResetWall;

        public UnityEvent onResetSnake;

        /// <summary>
        /// Receives the HitInfo2D carried by the Die message.
        /// </summary>
        public UnityHitInfo2DEvent onDie;

        private MessageDispatchers delegates;
        /// <summary>
        /// Unity runs Awake before OnEnable, so the dispatcher exists by the time it is registered.
        /// </summary>
        protected virtual void Awake() {
            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate> {
                { "GameInit", GameInit },
                { "GameStart", GameStart },
                { "GameOver", GameOver },

                { "CoinCollect", CoinCollect },
                { "PointCollect", PointCollect },
                { "PointMultiplier", PointMultiplier },
                { "ComboChanged", ComboChanged },
                { "ComboReset", ComboReset },

                { "RandomBoxOpen", RandomBoxOpen },
                { "RandomBoxChanged", RandomBoxChanged },
                { "RandomCoin", RandomCoin },

                { "ResetWall", ResetWall },
                { "CompleteResetWall", CompleteResetWall },

                { "ResetSnake", ResetSnake },

                { "Die", Die },
            });
        }

        protected virtual void OnEnable() {
            MessageDispatcher.Register("Game", delegates.Delegate);
        }

        /// <summary>
        /// Unregisters with delegates.Delegate, the same member OnEnable registered, so a disabled
        /// component stops receiving Game messages.
        /// </summary>
        protected virtual void OnDisable() {
            MessageDispatcher.UnRegister("Game", delegates.Delegate);
        }

        private void GameInit(ParadoxNotion.EventData eventData) {
            onGameInit.Invoke();
        }

        private void GameStart(ParadoxNotion.EventData eventData) {
            onGameStart.Invoke();
        }
        
        private void GameOver(ParadoxNotion.EventData eventData) {
            onGameOver.Invoke();
        }

        private void CoinCollect(ParadoxNotion.EventData eventData) {
            // CoinCollect and PointCollect expect a ScoreInfo payload. earnScore goes to the int
            // event, and totalScore, converted to text, goes to the string event. For example,
            // earning 5 toward a total of 120 sends 5 and "120".
            var score = ((ParadoxNotion.EventData<ScoreInfo>)eventData).value;
            
            onCoinCollect.Invoke(score.earnScore);
            onCoinCollectTotalText.Invoke(score.totalScore.ToString());
        }

        private void PointCollect(ParadoxNotion.EventData eventData) {
            var score = ((ParadoxNotion.EventData<ScoreInfo>)eventData).value;
            
            onPointCollect.Invoke(score.earnScore);
            onPointCollectTotalText.Invoke(score.totalScore.ToString());
        }
        
        private void PointMultiplier(ParadoxNotion.EventData eventData) {
            onPointMultiplier.Invoke(((ParadoxNotion.EventData<int>)eventData).value);
        }
        
        private void ComboChanged(ParadoxNotion.EventData eventData) {
            onComboChanged.Invoke(((ParadoxNotion.EventData<int>)eventData).value);
        }

        private void ComboReset(ParadoxNotion.EventData eventData) {
            onComboReset.Invoke(((ParadoxNotion.EventData<int>)eventData).value);
        }

        private void RandomBoxOpen(ParadoxNotion.EventData eventData) {
            onRandomBoxOpen.Invoke(((ParadoxNotion.EventData<int>)eventData).value);
        }

        private void RandomBoxChanged(ParadoxNotion.EventData eventData) {
            onRandomBoxChanged.Invoke(((ParadoxNotion.EventData<int>)eventData).value);
        }

        private void RandomCoin(ParadoxNotion.EventData eventData) {
            onRandomCoin.Invoke(((ParadoxNotion.EventData<int>)eventData).value);
        }

        private void ResetWall(ParadoxNotion.EventData eventData) {
            onResetWall.Invoke();
        }
        
        private void CompleteResetWall(ParadoxNotion.EventData eventData) {
            onCompleteResetWall.Invoke(((ParadoxNotion.EventData<int>)eventData).value);
        }
        
        /// <summary>
        /// Like ResetWall, this ignores the payload and raises a parameterless event.
        /// </summary>
        private void ResetSnake(ParadoxNotion.EventData eventData) {
            onResetSnake.Invoke();
        }

        private void Die(ParadoxNotion.EventData eventData) {
            onDie.Invoke(((ParadoxNotion.EventData<HitInfo2D>)eventData).value);
        }
    }
}
