/*
 * Drives the shop's action buttons for the currently selected shop item and carries out their
 * actions. Awake reads the coin balance variable and the gotcha item's price and compensation.
 * Each OnSelectShopItem message on the Meta channel stores the item's blackboard in targetItemBB
 * and shows one of three button groups. Play saves the item as the last character, Buy starts a
 * real-money purchase that is validated and then granted through GrantCharacter, and Gotcha
 * deducts the coins and hands off to GotchaUI. Compensation payouts come back through
 * OnClaimCompensation, which adds the coins and animates the coin label with counting sounds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RennoRen;
using ParadoxNotion;
using NodeCanvas.Framework;
using System;
using TMPro;
using PlayFab.ClientModels;
using UnityEngine.Purchasing;
using PlayFab.Json;

namespace Snake
{
    public class ShopButtonUI : MonoBehaviour
    {
        public GameObjectGroup buttonGroup;
        
        public GameObject buttonBuy;
        public GameObject buttonPlay;
        public GameObject buttonGotcha;
        
        public TextMeshProUGUI textTotalCoin;
        public GotchaUI gotchaUI;
        
        public AudioSource audioCounting;
        public AudioSource audioCountingEnd;

        /// <summary>
        /// Reference amounts for the coin counting animation; they are passed with their durations
        /// to CreditUtils.CalcAnimationTime, and the result is then clamped between the min and max
        /// times.
        /// </summary>
        public int   creditP0;
        public int   creditP1;
        public float creditP0AnimationTime;
        public float creditP1AnimationTime;
        public float creditMinAnimationTime;
        public float creditMaxAnimationTime;

        private Variable<int> totalCoin;
        private Blackboard    gotchaItemBB;
        private uint          gotchaPrice;
        private int           gotchaCompensation;
        private bool          counting;

        private MessageDispatchers delegates;

        /// <summary>
        /// Blackboard of the selected shop tile, whose itemInfoBB child holds the catalog fields
        /// and which also carries isPurchased. It is set by ChangeButtonState, or by ShopUI for the
        /// preselected owned character.
        /// </summary>
        public Blackboard targetItemBB;

        private void Awake()
        {
            totalCoin = BlackboardUtils.FindVariable<int>(null, "/UserVirtualCurrency/CO");
            gotchaItemBB = MainBlackboard.Get().GetValue<Blackboard>("Catalog").
                           GetValue<Blackboard>(ApplicationSettings.GetBundleItemId("gotcha.step1"));
            Dictionary<string, string> customData = JsonWrapper.DeserializeObject<Dictionary<string, string>>(
                gotchaItemBB.GetValue<string>("CustomData"));
            // CustomData is a JSON object of strings, so Compensation is parsed from text; a
            // missing key or a non-numeric value throws here in Awake.
            gotchaCompensation                    = int.Parse(customData["Compensation"]);
            gotchaPrice                           = gotchaItemBB.GetValue<Dictionary<string, uint>>("VirtualCurrencyPrices")["CO"];

            // Built once in Awake and reused, so the same delegate is registered on enable and
            // removed on disable.
            delegates = new MessageDispatchers(
                new Dictionary<string, MessageDispatcher.EventDelegate>
                {
                    { "OnSelectShopItem", ChangeButtonState },
                });
        }

        private void OnEnable()
        {
            // Starts in the button state used for purchased items until a shop item is selected.
            buttonGroup.SetActive(0);
            MessageDispatcher.Register("Meta", delegates.Delegate);
        }

        private void OnDisable()
        {
            counting = false;
            audioCounting.Stop();
            MessageDispatcher.UnRegister("Meta", delegates.Delegate);
        }

        public void CountingCredit(int amount)
        {
            counting = true;
            audioCounting.Play();
            float animationTime = CreditUtils.CalcAnimationTime(amount, creditP0, creditP1, creditP0AnimationTime,
                                                                creditP1AnimationTime);
            // For example, a calculated time of 5 with creditMinAnimationTime 0.5 and
            // creditMaxAnimationTime 3 gives a 3-second count.
            animationTime = Mathf.Clamp(animationTime, creditMinAnimationTime, creditMaxAnimationTime);
            // The label counts from totalCoin.value - amount up to totalCoin.value, so the coin
            // variable must already include the added amount; the completion callback stops the
            // looping sound and plays the end sound.
            textTotalCoin.GetComponent<DOTween>().Counting(totalCoin.value - amount, totalCoin.value, animationTime, 0,
                                                           () => { StopCountingSound(); });
        }

        private void StopCountingSound()
        {
            counting = false;
            audioCounting.Stop();
            audioCountingEnd.Play();
        }

        public void OnClickPlayButton()
        {
            Blackboard itemInfoBB = targetItemBB.GetValue<Blackboard>("itemInfoBB");
            string     itemId     = itemInfoBB.GetValue<string>("ItemId");

            Dictionary<string, string> userData = new Dictionary<string, string>
            {
                { "LastCharacterId", itemId },
            };

            // Makes the same user-data write as a new gotcha grant, then dispatches the Game event
            // on the Game channel.
            ClientAPI.UpdateUserData(userData, null, UserDataPermission.Public,
                                     BlackboardUtils.GetBlackboard("UserData"), null, null);
            MessageDispatcher.Dispatch("Game", new EventData("Game"));
        }

        public void OnClickBuyButton()
        {
            Blackboard itemInfoBB = targetItemBB.GetValue<Blackboard>("itemInfoBB");
            string     itemId     = itemInfoBB.GetValue<string>("ItemId");
            const string EVENT     = "Buy Product";
            const uint   PRICE     = 1;
            string       PLATFORM  = Application.platform.ToString();

            // The purchase is started for a quantity of 1 together with the platform name; both
            // callbacks are empty, so nothing here reacts to the result.
            ClientAPI.StartPurchase(EVENT, itemId, PRICE, itemInfoBB.GetValue<string>("CatalogVersion"), PLATFORM,
                                    result => { }, error => { });
        }

        public void OnClickGotchaButton()
        {
            // The balance is lowered locally and shown right away, before OpenGotcha sends the
            // purchase; for example, 250 coins and a price of 100 show 150.
            totalCoin.value    -= (int)gotchaPrice;
            textTotalCoin.text =  totalCoin.value.ToString();
            gotchaUI.OpenGotcha((int)gotchaPrice, gotchaCompensation,
                                gotchaItemBB.GetValue<string>("CatalogVersion"), OnClaimCompensation);
        }

        public void OnClaimCompensation()
        {
            StandardEvent.Custom("add_credit", new Dictionary<string, object>
            {
                { "action_id", "gotcha_compensation" },
                { "amount", gotchaCompensation },
            });
            
            // The server call is given the UserVirtualCurrency blackboard, and CountingCredit then
            // animates from the previous value up to the balance.
            ClientAPI.AddUserVirtualCurrency("CO", gotchaCompensation, MainBlackboard.Get().GetValue<Blackboard>("UserVirtualCurrency"), null, null);
            CountingCredit(gotchaCompensation);
        }

        private void ChangeButtonState(EventData eventData)
        {
            targetItemBB = (Blackboard)eventData.value;
            Blackboard itemInfoBB = targetItemBB.GetValue<Blackboard>("itemInfoBB");
            var priceInfo = itemInfoBB.GetValue<Dictionary<string, uint>>("VirtualCurrencyPrices");
            string itemId = itemInfoBB.GetValue<string>("ItemId");
            // Purchased items show group 0; items with an RM price show group 1, with the IAP
            // button's productId set to the ItemId; any other item is a coin gotcha item, shown as
            // group 2 with its button enabled only when the balance covers gotchaPrice.
            if (targetItemBB.GetValue<bool>("isPurchased"))
            {
                buttonGroup.SetActive(0);
            }
            else if (priceInfo.ContainsKey("RM"))
            {
                buttonBuy.GetComponent<IAPButton>().productId = itemId;
                buttonGroup.SetActive(1);
            }
            else
            {
                buttonGroup.SetActive(2);
                buttonGotcha.GetComponent<Button>().interactable = totalCoin.value >= gotchaPrice;
            }
        }

        public void GrantCharacter(UnityEngine.Purchasing.Product product)
        {
            string id              = product.definition.id;
            string catalogVersion  = targetItemBB.GetValue<Blackboard>("itemInfoBB").GetValue<string>("CatalogVersion");
            string displayName     = targetItemBB.GetValue<Blackboard>("itemInfoBB").GetValue<string>("DisplayName");

            // isPurchased is set before the two messages go out so that their handlers see the
            // item as owned; OnItemPurchased redraws the tile and the preview, and the repeated
            // OnSelectShopItem moves these buttons to group 0.
            ClientAPI.GrantCharacterToUser(catalogVersion, id, displayName, result =>
            {
                targetItemBB.SetValue("isPurchased", true);
                MessageDispatcher.Dispatch("Meta", new EventData("OnItemPurchased"));
                MessageDispatcher.Dispatch("Meta", new EventData<Blackboard>("OnSelectShopItem", targetItemBB));
            }, error => { });
        }

        public void OnSuccessPurchase(Product product)
        {
		    var currency = product.metadata.isoCurrencyCode;
            var amount = (int) product.metadata.localizedPrice;
            var receipt = product.receipt;
            var txnId = product.transactionID;
            Debug.Log("Transaction ID: " + product.transactionID);
            Debug.Log("Receipt: " + product.receipt);

            Debug.Log("Receipt: " + product.hasReceipt);
            Debug.Log("Receipt: " + product.ToString());

            // The character is granted only after the receipt validates; a validation error is
            // ignored.
            ClientAPI.ValidatePurchase(receipt, currency, amount, result =>
            {
                GrantCharacter(product);
            }, error => { });
        }
        
        public void OnFailedPurchase(Product product, PurchaseFailureReason reason)
        {
            // Every reason ends in the same log line below; no case does anything of its own.
            switch(reason) {
                case PurchaseFailureReason.PurchasingUnavailable:
                    break;
                case PurchaseFailureReason.ExistingPurchasePending:
                    break;
                case PurchaseFailureReason.ProductUnavailable:
                    break;
                case PurchaseFailureReason.SignatureInvalid:
                    break;
                case PurchaseFailureReason.UserCancelled:
                    break;
                case PurchaseFailureReason.PaymentDeclined:
                    break;
                case PurchaseFailureReason.DuplicateTransaction:
                    break;
                case PurchaseFailureReason.Unknown:
                    break;
            }
            Debug.Log("OnFailedPurchase: " + reason);
        }
    }
}
