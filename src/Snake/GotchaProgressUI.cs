/*
 * Animates a progress bar and a remaining-coin label toward the price of the gotcha catalog item
 * each time the object is enabled. OnEnable reads the price, the user's coin balance and this
 * round's Coin value from blackboards. It splits the balance into what was held before and what
 * was earned, and caps the earned part at what the price still needs. A coroutine then feeds
 * SetProgress a 0..1 value over minTime seconds and fires onProgressComplete when it reaches 1. If
 * there is nothing to animate, the bar is drawn once and the event does not fire.
 */
using RennoRen;
using NodeCanvas.Framework;
using PlayFab.Json;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Snake
{
    public class GotchaProgressUI : MonoBehaviour
    {
        public new TextMeshProUGUI text;
        public    Slider           slider;

        /// <summary>
        /// Duration in seconds of the fill animation, measured from the moment the component is
        /// enabled.
        /// </summary>
        public float minTime = 2;

        private float beginTime;

        private float earnProgress;
        private float currentProgress;

        public uint totalCoin;

        public uint earnCoin;

        public uint gotchaPrice;

        private Blackboard gotchaItemBB;

        public UnityEvent onProgressComplete;

        private void OnEnable()
        {
            beginTime = Time.time;
            gotchaItemBB = MainBlackboard.Get().GetValue<Blackboard>("Catalog").
                           GetValue<Blackboard>(ApplicationSettings.GetBundleItemId("gotcha.step1"));
            Dictionary<string, string> customData = JsonWrapper.DeserializeObject<Dictionary<string, string>>(gotchaItemBB.GetValue<string>("CustomData"));
            gotchaPrice     =  gotchaItemBB.GetValue<Dictionary<string, uint>>("VirtualCurrencyPrices")["CO"];
            totalCoin       = (uint)BlackboardUtils.FindVariable<Blackboard>(null, "/UserVirtualCurrency").value.GetValue<int>("CO");
            earnCoin        = (uint)BlackboardUtils.FindVariable<int>(null, "./Coin").value;
            // The balance already includes this round's coins, so subtracting them leaves the
            // amount held before; for example, a balance of 130 and a Coin of 60 give totalCoin
            // 70.
            totalCoin       -= earnCoin;

            if (totalCoin >= gotchaPrice)
            {
                earnCoin = 0;
            }
            else
            {
                // Only the earnings needed to reach the price are animated: with totalCoin 70,
                // earnCoin 60 and price 100, the sum 130 exceeds 100, so earnCoin becomes 30.
                earnCoin = totalCoin + earnCoin < gotchaPrice ? earnCoin : gotchaPrice - totalCoin;
            }

            // Both values are fractions of the price, so the bar starts at currentProgress and
            // grows by up to earnProgress; 70 and 30 of 100 give 0.7 and 0.3.
            currentProgress = (float)totalCoin / gotchaPrice;
            earnProgress    = (float)earnCoin  / gotchaPrice;

            if (earnCoin > 0)
            {
                StartCoroutine(UpdateProgress());
            }
            else
            {
                SetProgress(0);
            }
        }

        private void OnDisable()
        {
        }

        public void OnProgressComplete()
        {
            onProgressComplete.Invoke();
        }

        private IEnumerator UpdateProgress()
        {
            float progress = 0;
            do
            {
                progress = Mathf.Min(Time.time - beginTime, minTime) / minTime;
                SetProgress(progress);
                yield return null;
            } while (progress < 1);

            SetProgress(progress);
            OnProgressComplete();
        }

        private void SetProgress(float progress)
        {
            // progress scales the earned coins, so remaining falls from price minus totalCoin
            // toward price minus (totalCoin + earnCoin); a negative remainder is displayed as
            // gotchaPrice plus that remainder.
            int remaining = (int)(gotchaPrice - (totalCoin + progress * earnCoin));
            text.text    = $"{(remaining >= 0 ? remaining : gotchaPrice + remaining)}";
            slider.value = Mathf.Min(currentProgress + progress * earnProgress, 1);
        }
    }
}
