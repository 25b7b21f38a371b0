/*
 * Builds the shop list from the catalog each time the panel is enabled and keeps at most one tile
 * selected. Only items marked CanBecomeCharacter and not tagged step2 get a tile. Each tile comes
 * from the pool, is marked as owned when CharacterList has its id, and is preselected when it is
 * the last used character. Selecting a tile stores its id as CharacterId in the content blackboard
 * and broadcasts OnSelectShopItem on Meta. OnItemPurchased on the same channel redraws the
 * selected tile, and disabling destroys every tile and clears the list.
 */
using RennoRen;
using NodeCanvas.Framework;
using ParadoxNotion;
using System.Collections.Generic;
using UnityEngine;
using Button = UnityEngine.UI.Button;
using PlayFab.ClientModels;

namespace Snake
{
    public class ShopUI : MonoBehaviour
    {
        private MessageDispatchers delegates;
        public ShopButtonUI        shopButtonUI;

        public GameObject scrollViewAnchor;
        
        public  ShopItemUI       selectedItem;
        public  List<ShopItemUI> shopItems;
        public  ObjectPool       shopItemPool;

        public void Awake()
        {
            delegates = new MessageDispatchers(
                new Dictionary<string, MessageDispatcher.EventDelegate>
                {
                    { "OnItemPurchased", OnUpdateItem },
                });
        }

        public void OnEnable()
        {
            // Cleared so that a selection from the previous opening is not carried over before the
            // loop picks the last character.
            selectedItem = null;
            
            Blackboard mainBB          = MainBlackboard.Get();
            Blackboard characterListBB = BlackboardUtils.FindVariable<Blackboard>(mainBB, "CharacterList").value;
            Blackboard catalogBB       = BlackboardUtils.FindVariable<Blackboard>(mainBB, "Catalog").value;
            string     lastCharacterId = BlackboardUtils.FindVariable<string>(mainBB, "/UserData/LastCharacterId/Value").value;

            foreach (string itemId in catalogBB.variables.Keys)
            {
                Blackboard itemInfoBB      = catalogBB.GetValue<Blackboard>(itemId);
                bool       usable          = itemInfoBB.GetValue<bool>("CanBecomeCharacter");
                var        virtualCurrency = itemInfoBB.GetValue<Dictionary<string, uint>>("VirtualCurrencyPrices");
                if (!usable)
                {
                    continue;
                }

                List<string> tags = itemInfoBB.GetValue<List<string>>("Tags");
                if (tags.Contains("step2"))
                {
                    continue;
                }

                GameObject newItem    = shopItemPool.GetObject();
                ShopItemUI shopItemUI = newItem.GetComponent<ShopItemUI>();
                if (!characterListBB.variables.ContainsKey(itemId))
                {
                    // isPurchased is written before Serialize and OnUpdate because OnUpdate reads
                    // it to set the Unlock animation.
                    BlackboardUtils.SetOrCreateValue(shopItemUI.GetComponent<Blackboard>(), "isPurchased", false);
                    shopItemUI.Serialize(itemInfoBB);
                    shopItemUI.onClick = OnSelectItem;
                    shopItemUI.OnUpdate();
                }
                else
                {
                    Blackboard itemBB          = shopItemUI.GetComponent<Blackboard>();
                    Blackboard ownedItemInfoBB = catalogBB.GetValue<Blackboard>(itemId);
                    BlackboardUtils.SetOrCreateValue(itemBB, "isPurchased", true);
                    shopItemUI.Serialize(ownedItemInfoBB);
                    shopItemUI.onClick = OnSelectItem;
                    shopItemUI.OnUpdate();

                    // The owned tile that matches LastCharacterId is preselected and becomes
                    // ShopButtonUI's target directly, without an OnSelectShopItem message, so the
                    // buttons keep the state set on enable until another tile is clicked.
                    if (lastCharacterId.CompareTo(ownedItemInfoBB.GetValue<string>("ItemId")) == 0)
                    {
                        shopButtonUI.targetItemBB = itemBB;
                        selectedItem              = shopItemUI;
                        selectedItem.Select();
                    }
                }

                AddItem(shopItemUI);
            }

            MessageDispatcher.Register("Meta", delegates.Delegate);
        }

        public void OnDisable()
        {
            // Each tile object is destroyed, and OnEnable takes new ones from the pool the next
            // time.
            foreach (ShopItemUI shopItem in shopItems)
            {
                Destroy(shopItem.gameObject);
            }

            shopItems.Clear();
            MessageDispatcher.UnRegister("Meta", delegates.Delegate);
        }

        private void OnUpdateItem(EventData eventData)
        {
            // Only the selected tile is redrawn, so selectedItem must not be null when
            // OnItemPurchased arrives.
            selectedItem.OnUpdate();
        }

        public void OnSelectItem(ShopItemUI clickedItem)
        {
            if (selectedItem != null)
            {
                // Clicking the tile that is already selected does nothing; the match is made by
                // ItemId.
                if (selectedItem.bb.GetValue<string>("ItemId").CompareTo(clickedItem.bb.GetValue<string>("ItemId")) == 0)
                {
                    return;
                }

                selectedItem.Deselect();
            }

            selectedItem = clickedItem;
            selectedItem.Select();
            
            Blackboard itemBB = selectedItem.GetComponent<Blackboard>();
            Blackboard itemInfoBB = itemBB.GetValue<Blackboard>("itemInfoBB");
            string     itemId = itemInfoBB.GetValue<string>("ItemId");
            // The id is stored in the content blackboard, then the tile's blackboard is sent as
            // the OnSelectShopItem payload, which ShopButtonUI and ShopItemPreviewUI cast back to
            // a Blackboard.
            ContentBlackboard.Get().SetValue("CharacterId", itemId);
            MessageDispatcher.Dispatch("Meta", new EventData<Blackboard>("OnSelectShopItem", itemBB));
        }

        public void AddItem(ShopItemUI shopItem)
        {
            shopItem.transform.SetParent(scrollViewAnchor.transform, false);
            shopItems.Add(shopItem);
        }

        public void AddItem(int index, ShopItemUI shopItem)
        {
            shopItem.transform.SetParent(scrollViewAnchor.transform, false);
            // The tile is moved to the given index in the scroll view, but shopItems still gets it
            // at the end, so list order can differ from display order.
            shopItem.transform.SetSiblingIndex(index);
            shopItems.Add(shopItem);
        }
    }
}
