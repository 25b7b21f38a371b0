/*
 * Shows a preview, display name and description for shop items using a three-slot preview group.
 * On enable it places the user's last character in slot 2 and fills the labels from that
 * character's catalog entry. After that, OnSelectShopItem messages on Meta switch the preview to
 * the selected item, and OnItemPurchased redraws the same selection. Slot 0 is used for the
 * goldenbone item, slot 1 for items not yet owned and slot 2 for an owned character's loaded
 * model.
 */
using System.Collections.Generic;
using UnityEngine;
using NodeCanvas.Framework;
using RennoRen;
using ParadoxNotion;
using TMPro;
using UnityEngine.UI;

namespace Snake
{
    public class ShopItemPreviewUI : MonoBehaviour
    {
        private MessageDispatchers delegates;

        public TextMeshProUGUI descriptionLabel;
        public TextMeshProUGUI displayNameLabel;

        public GameObjectGroup previewGroup;
        public GameObject      currentItemObj;
        public GameObject      userCharacterObj;

        public Blackboard selectedItemBB;

        /// <summary>
        /// Read again from the main blackboard's UserData on every access, so it reflects the most
        /// recently saved LastCharacterId.
        /// </summary>
        public string lastCharacterId => BlackboardUtils.FindVariable<string>(MainBlackboard.Get(), "/UserData/LastCharacterId/Value").value;

        private const string SPECIAL_ITEM_GOLDENBONE = "goldenbone";

        private void Awake()
        {
            delegates = new MessageDispatchers(
                new Dictionary<string, MessageDispatcher.EventDelegate>
                {
                    { "OnSelectShopItem", ShowItemPreview },
                    { "OnItemPurchased",  OnUpdateItem },
                });
        }

        private void OnEnable()
        {
            currentItemObj = SnakeUtils.GetOrLoadLastCharacter();
            SnakeUtils.SetAnchor(currentItemObj, previewGroup.group[2].transform);
            previewGroup.SetActive(2);

            // The catalog is keyed by item id, so the last character's id leads to its display
            // name and description.
            Blackboard catalogItemBB = BlackboardUtils.FindVariable<Blackboard>(null, "/Catalog/" + lastCharacterId).value;
            displayNameLabel.text   = catalogItemBB.GetValue<string>("DisplayName");
            descriptionLabel.text   = catalogItemBB.GetValue<string>("Description");
            MessageDispatcher.Register("Meta", delegates.Delegate);
        }

        private void OnDisable()
        {
            currentItemObj = null;
            MessageDispatcher.UnRegister("Meta", delegates.Delegate);
        }

        public void SetDescription(string text)
        {
            descriptionLabel.text = $"{text}";
        }

        private void OnUpdateItem(EventData eventData)
        {
            // Re-runs using the stored selection, so an OnItemPurchased message must come after at
            // least one OnSelectShopItem.
            UpdateItemPreview();
        }

        private void ShowItemPreview(EventData eventData)
        {
            selectedItemBB = (Blackboard)eventData.value;
            UpdateItemPreview();
        }

        private void UpdateItemPreview()
        {
            Blackboard shopItemBB   = selectedItemBB.GetValue<Blackboard>("itemInfoBB");
            bool       isPurchased  = selectedItemBB.GetValue<bool>("isPurchased");
            string     itemId       = shopItemBB.GetValue<string>("ItemId");
            string     itemClass    = shopItemBB.GetValue<string>("ItemClass");
            string     description  = shopItemBB.GetValue<string>("Description");
            string     displayName  = shopItemBB.GetValue<string>("DisplayName");
            
            // The goldenbone check comes first, so that item always gets slot 0 whether or not it
            // is purchased.
            if (string.Equals(itemId, ApplicationSettings.GetBundleItemId(SPECIAL_ITEM_GOLDENBONE)))
            {
                previewGroup.SetActive(0);
            }
            else if (isPurchased)
            {
                previewGroup.SetActive(2);
                // The model is loaded again each time an owned item is previewed, and it is
                // anchored under slot 2's transform.
                currentItemObj = SnakeUtils.LoadCharacter(itemClass);
                SnakeUtils.SetAnchor(currentItemObj, previewGroup.group[2].transform);
            }
            else
            {
                previewGroup.SetActive(1);
            }

            displayNameLabel.text  = displayName;
            descriptionLabel.text  = description;
        }
    }
}
