/*
 * Runs the game-over screen: it shows this run's coins and points, rolls one bonus offer, and
 * animates the coin total counting up. On each enable it compares the stored game-over time with
 * the last one it handled. A new game over rolls a fresh bonus, while a re-shown screen only
 * restores its labels. GrantRandomGift picks bonusType and saves the play-time counters.
 * OnClickBonus acts on that choice once and clears it to -1. The claim methods grant currency
 * through the client API and then run the count animation again.
 */
using ParadoxNotion;
using NodeCanvas.Framework;
using RennoRen;
using RennoRen.Audio;
using PlayFab;
using PlayFab.ClientModels;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections.Generic;
using System;
using PlayFab.Json;

namespace Snake
{
    public class SnakeGameOverUI : MonoBehaviour
    {
        public Animator animatorGameOver;

        public TextMeshProUGUI textTotalCoin;
        public TextMeshProUGUI textEarnCoin;

        public TextMeshProUGUI textBestPoint;
        public TextMeshProUGUI textEarnPoint;

        /// <summary>
        /// creditP0, creditP1 and the two matching animation times are passed to
        /// CreditUtils.CalcAnimationTime, and its result is clamped between creditMinAnimationTime
        /// and creditMaxAnimationTime.
        /// </summary>
        public int creditP0;
        public int creditP1;
        public float creditP0AnimationTime;
        public float creditP1AnimationTime;
        public float creditMinAnimationTime;
        public float creditMaxAnimationTime;

        public GameObjectGroup bonusGroup;
        public TextMeshProUGUI textGotchaPrice;
        public TextMeshProUGUI textAdsReward;

        public GotchaUI gotchaUI;

        public GameObject popupGift;
        public TextMeshProUGUI textGiftAmount;

        public AudioSource audioCounting;
        public AudioSource audioCountingEnd;

        private bool newlyCreated;
        /// <summary>
        /// Live blackboard variables, found once in Awake. The code treats totalCoin as already
        /// including this run's earnCoin, which is why the screen first shows totalCoin minus
        /// earnCoin.
        /// </summary>
        private Variable<int> totalCoin;
        private Variable<int> earnCoin;
        private Variable<int> earnPoint;
        private Variable<DateTime> gameOverTime;
        private Variable<float> playingTime;
        private List<Blackboard> statistics;

        /// <summary>
        /// Game-over time last shown. It stays at the default until the first enable, so the first
        /// enable counts as new unless GameOverTime is still the default DateTime.
        /// </summary>
        private DateTime lastTime;

        /// <summary>
        /// Gift table parsed from the RandomGift title data on the first roll and kept for later
        /// rolls.
        /// </summary>
        private RandomGift randomGift;

        private int bonusType; // 0 : gotcha, 1 : ads, 2 : gift, 3 : gotcha progress
        /// <summary>
        /// Bonus type used by the last OnClickBonus, kept because bonusType is reset to -1 there.
        /// OnClaimBonus reads it to label the credit event.
        /// </summary>
        private int lastBonusType;
        private int giftAmount;

        private Blackboard gotchaItemBB;
        private uint gotchaPrice;
        private int gotchaCompensation;

        /// <summary>
        /// True while the count animation and its looping sound run. OnClickBonus checks it to cut
        /// the count short.
        /// </summary>
        private bool counting;

        private const int GOTCHA_OBJECT = 0;
        private const int GOTCHA_PROGRESS = 3;

        private void Awake()
        {
            newlyCreated = MainBlackboard.Get().GetValue<bool>("NewlyCreated");

            totalCoin = BlackboardUtils.FindVariable<int>("/UserVirtualCurrency/CO");
            earnCoin = BlackboardUtils.FindVariable<int>("./Coin");
            earnPoint = BlackboardUtils.FindVariable<int>("./Point");
            gameOverTime = BlackboardUtils.FindVariable<DateTime>("./GameOverTime");
            playingTime = BlackboardUtils.FindVariable<float>("./PlayingTime");
            statistics = MainBlackboard.Get().GetValue<List<Blackboard>>("PlayerStatistics");

            // The gotcha config comes from the catalog entry for the gotcha.step1 bundle id. Its
            // CustomData JSON must hold a numeric Compensation and its prices must include "CO",
            // or the parse or a dictionary lookup here throws.
            gotchaItemBB = MainBlackboard.Get().GetValue<Blackboard>("Catalog").GetValue<Blackboard>(ApplicationSettings.GetBundleItemId("gotcha.step1"));

            var gotchaConfig = JsonWrapper.DeserializeObject<Dictionary<string, string>>(gotchaItemBB.GetValue<string>("CustomData"));
            gotchaCompensation = int.Parse(gotchaConfig["Compensation"]);
            gotchaPrice = gotchaItemBB.GetValue<Dictionary<string, uint>>("VirtualCurrencyPrices")["CO"];
        }

        private void OnEnable()
        {
            // A lastTime that differs from GameOverTime means a game over not yet shown, so a
            // bonus is rolled and the display starts. Otherwise the screen is being shown again
            // and only restores its state.
            if (lastTime != gameOverTime.value)
            {
                ShowGameOverUI();

                lastTime = gameOverTime.value;
            }
            else
            {
                RestoreGameOverUI();
            }
        }

        /// <summary>
        /// Clears the counting flag and stops the looping sound so neither outlives the screen.
        /// </summary>
        private void OnDisable()
        {
            counting = false;
            audioCounting.Stop();
        }

        /// <summary>
        /// True when a gotcha offer is due and this run's earnings pushed the balance past the
        /// price. Example: with price 100, total 120 and 30 earned, the pre-run balance is 90, so
        /// it returns true. With total 150 it returns false.
        /// </summary>
        private bool NeedGotchaOpenEffectWithProgress()
        {
            return (bonusType == GOTCHA_OBJECT || bonusType == GOTCHA_PROGRESS) && totalCoin.value >= gotchaPrice && (totalCoin.value - earnCoin.value) < gotchaPrice;
        }

        /// <summary>
        /// Animates the total label from totalCoin minus amount up to totalCoin, so totalCoin must
        /// already include amount. The end callback stops the loop sound and plays the end sound.
        /// </summary>
        public void CountingCredit(int amount)
        {
            counting = true;
            audioCounting.Play();

            float animationTime = CreditUtils.CalcAnimationTime(amount, creditP0, creditP1, creditP0AnimationTime, creditP1AnimationTime);
            animationTime = Mathf.Clamp(animationTime, creditMinAnimationTime, creditMaxAnimationTime);

            textTotalCoin.GetComponent<DOTween>().Counting(totalCoin.value - amount, totalCoin.value, animationTime, onComplete: () =>
            {
                StopCountingSound();
            });
        }

        /// <summary>
        /// Counts this run's earnings up from the pre-run balance that ShowGameOverUI displays.
        /// </summary>
        public void CountingTotalCredit()
        {
            CountingCredit(earnCoin.value);
        }

        private void StopCountingSound()
        {
            counting = false;
            audioCounting.Stop();
            audioCountingEnd.Play();
        }

        /// <summary>
        /// Acts on the current bonus once. Resetting bonusType to -1 at the end hides the offer
        /// when the screen is restored and blocks a second use.
        /// </summary>
        public void OnClickBonus()
        {
            // A running count is stopped and the label jumps to the final total, so the gotcha
            // deduction below starts from the right figure.
            if (counting)
            {
                StopCountingSound();
                textTotalCoin.GetComponent<DOTween>().StopAllCoroutines();
                textTotalCoin.text = totalCoin.value.ToString();
            }

            switch (bonusType)
            {
                case GOTCHA_OBJECT:
                    // The price comes off the local total at once. OnClaimCompensation is passed
                    // as the callback that grants the compensation afterwards.
                    totalCoin.value -= (int)gotchaPrice;
                    textTotalCoin.text = totalCoin.value.ToString();

                    gotchaUI.OpenGotcha((int)gotchaPrice, gotchaCompensation, gotchaItemBB.GetValue<string>("CatalogVersion"), OnClaimCompensation);
                    break;

                case 1:
                    {
                        const string PLACEMENT_ID = "rewardedVideo";
                        var options = new ShowOptions();
                        // The reward is granted later, from OnFinishAds.
                        options.resultCallback = OnFinishAds;

                        Advertisement.Show(PLACEMENT_ID, options);
                        StandardEvent.AdStart(true, "UnityAds", "FullScreen");
                        break;
                    }

                case 2:
                    // The gift is only added when the popup is claimed through OnClaimBonus.
                    textGiftAmount.text = giftAmount.ToString();
                    popupGift.SetActive(true);
                    break;
            }

            lastBonusType = bonusType;

            bonusType = -1;
        }

        /// <summary>
        /// Only a finished ad records the AdComplete statistic and opens the gift popup. A skip
        /// logs an event and a failure does nothing, so neither adds currency.
        /// </summary>
        private void OnFinishAds(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    List<StatisticUpdate> statisticUpdates = new List<StatisticUpdate>();

                    statisticUpdates.Add(new StatisticUpdate
                    {
                        StatisticName = "AdComplete",
                        Value = 1
                    });

                    ClientAPI.UpdatePlayerStatistics(statisticUpdates);

                    StandardEvent.AdComplete(true, "UnityAds", "FullScreen", new Dictionary<string, object>
                    {
                        { "awarded_coin_amount", giftAmount }
                    });

                    textGiftAmount.text = giftAmount.ToString();
                    popupGift.SetActive(true);

                    break;

                case ShowResult.Skipped:
                    StandardEvent.AdSkip(true, "UnityAds", "FullScreen");
                    break;

                case ShowResult.Failed:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Called from the gift popup after an ad or a random gift. giftAmount still holds the
        /// rolled value, because OnClickBonus cleared only bonusType.
        /// </summary>
        public void OnClaimBonus()
        {
            if (lastBonusType == 1)
            {
                StandardEvent.Custom("add_credit", new Dictionary<string, object>
                {
                    { "action_id", "rewarded_ads" },
                    { "amount", giftAmount }
                });
            }
            else if (lastBonusType == 2)
            {
                StandardEvent.Custom("add_credit", new Dictionary<string, object>
                {
                    { "action_id", "random_gift" },
                    { "amount", giftAmount }
                });
            }

            animatorGameOver.SetBool("IsBonus", false);
            popupGift.GetComponent<Animator>().SetTrigger("Disappear");

            // CountingCredit below counts from totalCoin minus giftAmount, so it depends on the
            // currency blackboard holding the new total.
            ClientAPI.AddUserVirtualCurrency("CO", giftAmount, MainBlackboard.Get().GetValue<Blackboard>("UserVirtualCurrency"));

            CountingCredit(giftAmount);
        }

        /// <summary>
        /// Grants the gotcha compensation after a draw. If the remaining balance still covers the
        /// price, it offers the gotcha again by restoring bonusType.
        /// </summary>
        public void OnClaimCompensation()
        {
            StandardEvent.Custom("add_credit", new Dictionary<string, object>
            {
                { "action_id", "gotcha_compensation" },
                { "amount", gotchaCompensation }
            });

            animatorGameOver.SetBool("IsBonus", false);

            ClientAPI.AddUserVirtualCurrency("CO", gotchaCompensation, MainBlackboard.Get().GetValue<Blackboard>("UserVirtualCurrency"));

            CountingCredit(gotchaCompensation);
            SnakeUtils.GetOrLoadLastCharacter();

            if (totalCoin.value >= gotchaPrice)
            {
                bonusType = GOTCHA_OBJECT;
                ShowBonusUI();
            }
        }

        /// <summary>
        /// Shows the balance from before this run so that CountingTotalCredit can count up to the
        /// real total. The best score comes from the PointManually statistic; if that statistic is
        /// absent, the label keeps its old text.
        /// </summary>
        private void ShowGameOverUI()
        {
            textTotalCoin.text = (totalCoin.value - earnCoin.value).ToString();
            textEarnCoin.text = earnCoin.value.ToString();
            textEarnPoint.text = earnPoint.value.ToString();

            foreach (Blackboard bb in statistics)
            {
                if (string.Equals(bb.GetValue<string>("StatisticName"), "PointManually"))
                {
                    textBestPoint.text = bb.GetValue<int>("Value").ToString();
                    break;
                }
            }

            animatorGameOver.SetBool("IsRestore", false);
            animatorGameOver.SetBool("IsProgress", false);

            // Must run before the checks below, because it sets bonusType and giftAmount.
            GrantRandomGift();

            if (bonusType == GOTCHA_OBJECT || bonusType == GOTCHA_PROGRESS)
            {
                animatorGameOver.SetBool("IsProgress", true);
            }

            if (bonusType == GOTCHA_OBJECT)
            {
                animatorGameOver.SetBool("IsBonus", true);

                // If this run's coins pushed the balance past the price, the progress view is
                // shown first. Otherwise the gotcha button and its price appear at once.
                if (NeedGotchaOpenEffectWithProgress())
                {
                    bonusGroup.SetActive(GOTCHA_PROGRESS);
                }
                else
                {
                    OnGotchaGameObjectActive();
                }
            }
            else
            {
                ShowBonusUI();
            }
        }

        /// <summary>
        /// On a re-shown screen the total appears at its final value with no count. ShowBonusUI
        /// shows the offer only if it was not used, since a used offer left bonusType at -1.
        /// </summary>
        private void RestoreGameOverUI()
        {
            textTotalCoin.text = totalCoin.value.ToString();
            textEarnCoin.text = earnCoin.value.ToString();
            textEarnPoint.text = earnPoint.value.ToString();
            animatorGameOver.SetBool("IsRestore", true);

            ShowBonusUI();
        }

        /// <summary>
        /// Skips the transition once the offer is used, or when only the progress view is shown.
        /// </summary>
        public void OnPlayGotchaOpenAnimation()
        {
            if (bonusType == GOTCHA_OBJECT)
            {
                animatorGameOver.SetTrigger("ToGotcha");
            }
        }

        public void OnGotchaGameObjectActive()
        {
            bonusGroup.SetActive(GOTCHA_OBJECT);
            textGotchaPrice.text = gotchaPrice.ToString();
        }

        /// <summary>
        /// bonusType is passed straight to bonusGroup.SetActive, so its values must match the
        /// group's order; -1 shows nothing.
        /// </summary>
        private void ShowBonusUI()
        {
            if (bonusType >= 0)
            {
                animatorGameOver.SetBool("IsBonus", true);
                bonusGroup.SetActive(bonusType);

                switch (bonusType)
                {
                    case GOTCHA_OBJECT:
                        textGotchaPrice.text = gotchaPrice.ToString();
                        break;

                    case 1:
                        textAdsReward.text = giftAmount.ToString();
                        break;

                    case 2:
                        break;

                    case GOTCHA_PROGRESS:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the Value string of the keyed user-data entry, or defaultValue when the entry is
        /// absent.
        /// </summary>
        private string GetUserData(Blackboard bb, string key, string defaultValue)
        {
            Variable<Blackboard> bb2 = bb.GetVariable<Blackboard>(key);
            return bb2 == null ? defaultValue : bb2.value.GetValue<string>("Value");
        }

        /// <summary>
        /// Walks the item's probabilities as a running sum, each one scaled by giftTime. It returns
        /// the amount of the first entry whose sum exceeds a uniform draw in [0,1], or 0 if none
        /// does. Example: probabilities 0.001 and 0.002 with giftTime 100 give sums 0.1 and 0.3, so
        /// a draw of 0.25 picks the second amount. More stored time therefore raises the chance.
        /// </summary>
        private int OpenRandomGift(RandomGiftItem randomGiftItem, int giftTime)
        {
            int gift = 0;
            int count = randomGiftItem.Probability.Length;
            float probability = 0;
            float decide = UnityEngine.Random.value;

            for (int j = 0; j < count; j++)
            {
                probability += randomGiftItem.Probability[j] * giftTime;

                if (probability > decide)
                {
                    gift = randomGiftItem.Amount[j];
                    break;
                }
            }

            // An ad offer is logged only when the ad table actually yields a gift.
            if (randomGiftItem == randomGift.RewardedAds && gift > 0)
            {
                StandardEvent.AdOffer(true, "UnityAds", "FullScreen");
            }

            return gift;
        }

        /// <summary>
        /// Each stored time grows by this run's PlayingTime, truncated to an int, until a gift of
        /// its kind is rolled, which resets it to 0. Both values are then written back to user
        /// data.
        /// </summary>
        private void GrantRandomGift()
        {
            Blackboard userDataBB = MainBlackboard.Get().GetValue<Blackboard>("UserData");

            int rewardedAdsTime = int.Parse(GetUserData(userDataBB, "RewardedAdsTime", "0")) + (int)playingTime.value;
            int randomGiftTime = int.Parse(GetUserData(userDataBB, "RandomGiftTime", "0")) + (int)playingTime.value;

            if (randomGift == null)
            {
                var titleData = MainBlackboard.Get().GetValue<Dictionary<string, string>>("TitleData");
                randomGift = JsonWrapper.DeserializeObject<RandomGift>(titleData["RandomGift"]);
            }

            bonusType = -1;
            giftAmount = 0;

            // The ad is tried first, and only when a rewarded video is ready. If it yields
            // nothing, the random coin gift is tried, then the gotcha if the balance covers the
            // price, and otherwise the progress view.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                giftAmount = OpenRandomGift(randomGift.RewardedAds, rewardedAdsTime);
            }

            if (giftAmount > 0)
            {
                bonusType = 1;
                rewardedAdsTime = 0;
            }
            else
            {
                giftAmount = OpenRandomGift(randomGift.RandomCoin, randomGiftTime);

                if (giftAmount > 0)
                {
                    bonusType = 2;
                    randomGiftTime = 0;
                }
                else if (totalCoin.value >= gotchaPrice)
                {
                    bonusType = GOTCHA_OBJECT;
                }
                else
                {
                    bonusType = GOTCHA_PROGRESS;
                }
            }

            Dictionary<string, string> updateValues = new Dictionary<string, string>();
            updateValues["RewardedAdsTime"] = rewardedAdsTime.ToString();
            updateValues["RandomGiftTime"] = randomGiftTime.ToString();
            // Both values are sent on every game over, even when neither timer was reset.
            ClientAPI.UpdateUserData(updateValues, null, null, userDataBB);
        }
    }
}
