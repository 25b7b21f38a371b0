/*
 * Runs a gotcha draw: it opens the popup, buys the gotcha bundle item for coins through ClientAPI,
 * and reveals the drawn character when the purchase result arrives. A character not yet in the
 * CharacterList blackboard is granted to the user, saved as the last character and shown with
 * button group 0. A duplicate instead shows the compensation amount with button group 1. The
 * callback passed to OpenGotcha is kept so that a later call to Compensation can pay that amount
 * out.
 */
using System.Collections.Generic;
using RennoRen;
using NodeCanvas.Framework;
using PlayFab.ClientModels;
using TMPro;
using UnityEngine;

namespace Snake
{
    public class GotchaUI : MonoBehaviour
    {
        public GameObject          popupGotcha;
        public TextMeshProUGUI     textCharacterName;
        public TextMeshProUGUI     textGotchaCompensation;
        public GameObjectGroup     buttonGroup;
        public Transform           previewAnchor;
        private Blackboard         characterListBB;
        private GameObject         previewGo;
        /// <summary>
        /// Replaced on every OpenGotcha call and invoked by Compensation; it stays null until
        /// OpenGotcha has run at least once.
        /// </summary>
        private System.Action      compensationCallback;

        private void Awake()
        {
            characterListBB        = MainBlackboard.Get().GetValue<Blackboard>("CharacterList");
        }
        
        private void OnDisable()
        {
            // Only the reference is dropped; the loaded preview object is not destroyed here.
            previewGo = null;
        }

        public void OpenGotcha(int price, int compensation, string catalogVersion, System.Action compensationCallback)
        {
            this.compensationCallback = compensationCallback;
            popupGotcha.SetActive(true);

            // The spend is reported to analytics before the purchase request is sent, so it is
            // logged whatever the purchase result.
            StandardEvent.Custom("spent_credit", new Dictionary<string, object>
            {
                { "action_id", "gotcha" },
                { "amount", price },
            });

            ClientAPI.PurchaseItem(ApplicationSettings.GetBundleItemId("gotcha.step1"), "CO", price,
                                   catalogVersion, null, null, result =>
                                   {
                                       // The second item of the purchase result is taken as the
                                       // drawn character, and its ItemId decides between a new
                                       // grant and compensation.
                                       ItemInstance grantedCharacter  = result.Items[1];
                                       Variable     alreadyPurchased = characterListBB.GetVariable<Blackboard>(grantedCharacter.ItemId);
                                       // A null variable means the user does not own this
                                       // character yet.
                                       if (alreadyPurchased == null)
                                       {
                                           ClientAPI.GrantCharacterToUser(grantedCharacter.CatalogVersion,
                                                                          grantedCharacter.ItemId,
                                                                          grantedCharacter.DisplayName, null, null);
                                           Dictionary<string, string> userData = new Dictionary<string, string>
                                           {
                                               { "LastCharacterId", grantedCharacter.ItemId },
                                           };
                                           // Saving LastCharacterId as public user data makes the
                                           // drawn character the last used one, the same write
                                           // that ShopButtonUI's play button makes.
                                           ClientAPI.UpdateUserData(userData, null,
                                                                    UserDataPermission.Public, MainBlackboard.Get().GetValue<Blackboard>("UserData"), null, null);

                                           buttonGroup.SetActive(0);
                                           
                                           ClientAPI.UpdatePlayerStatistics(new List<StatisticUpdate>{ new StatisticUpdate{StatisticName = "GotchaComplete", Value = 1}}, null, null);
                                                                                           
                                           StandardEvent.Custom("grant_character", new Dictionary<string, object>
                                           {
                                               { "action_id", "gotcha" },
                                               { "character_count", characterListBB.variables.Count },
                                           });
                                       }
                                       else
                                       {
                                           // A duplicate is recorded in the GotchaCompensation
                                           // statistic and the amount is only displayed; the coins
                                           // are paid out later, when Compensation is called.
                                           ClientAPI.UpdatePlayerStatistics(new List<StatisticUpdate>{ new StatisticUpdate{StatisticName = "GotchaCompensation", Value = 1}}, null, null);

                                           textGotchaCompensation.text   = compensation.ToString();
                                           buttonGroup.SetActive(1);
                                       }
                                       
                                       // Both branches load the drawn character as a preview under
                                       // previewAnchor, and the IsOpen trigger then plays the
                                       // popup's reveal animation.
                                       previewGo = SnakeUtils.LoadCharacter(grantedCharacter.ItemClass);
                                       SnakeUtils.SetAnchor(previewGo, previewAnchor);
                                        
                                       textCharacterName.text        = grantedCharacter.DisplayName;
                                       popupGotcha.GetComponent<Animator>().SetTrigger("IsOpen");
                                   }, null);
        }

        public void Compensation()
        {
            // Runs the callback from the latest OpenGotcha call; from ShopButtonUI this is
            // OnClaimCompensation, which adds the coins and animates the counter.
            compensationCallback();
        }
    }
}
