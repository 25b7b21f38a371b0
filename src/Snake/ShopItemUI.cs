	/*
	 * Represents one tile in the shop list and keeps its data on its own Blackboard: Serialize
	 * stores the catalog entry under itemInfoBB, and isPurchased is read and written there.
	 * OnUpdate reads that entry to set the thumbnail from the Character Thumbnail atlas and the
	 * animator's Unlock flag, and caches the entry in bb. Clicks go to whichever onClick handler
	 * the owner assigned.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	using UnityEngine.U2D;
	using RennoRen;
	using NodeCanvas.Framework;
	using System;


	namespace Snake
	{
	    public class ShopItemUI : MonoBehaviour
	    {
	        public      GameObject     selectObj;
	        public      Action<ShopItemUI> onClick;

	        /// <summary>
	        /// Filled by OnUpdate; ShopUI compares ItemIds through it, so OnUpdate must run before
	        /// the tile can be selected.
	        /// </summary>
	        public Blackboard bb;

	        public bool isPurchased
	        {
	            get { return GetComponent<Blackboard>().GetValue<bool>("isPurchased"); }
	            set { GetComponent<Blackboard>().SetValue("isPurchased", value); }
	        }

            private const string SPECIAL_ITEM_GOLDENBONE = "goldenbone";

	        private void Start()
	        {

	        }

	        public void OnUpdate()
	        {
		        bb                   = GetComponent<Blackboard>().GetValue<Blackboard>("itemInfoBB");
		        string itemId        = bb.GetValue<string>("ItemId");
	            string itemClass     = bb.GetValue<string>("ItemClass");
                string format        = StringTable.Content().GetValue<string>("Format Item Thumbnail");
	            // The sprite name comes from a string-table format string with ItemClass as its
	            // argument.
	            string itemThumbnail = string.Format(format, itemClass);
	            
	            SpriteAtlas atlas = AssetBundleManager.LoadAsset<SpriteAtlas>("basic", "Character Thumbnail");
		        GameObject iconImage = GetComponent<Blackboard>().GetValue<GameObject>("iconImage");
	            iconImage.GetComponent<Image>().sprite = atlas.GetSprite(itemThumbnail);

		        // The goldenbone item always shows as unlocked; every other item follows
		        // isPurchased.
		        if (itemId.CompareTo(ApplicationSettings.GetBundleItemId(SPECIAL_ITEM_GOLDENBONE)) == 0)
		        {
		            GetComponent<Animator>().SetBool("Unlock", true);
		        }
		        else
		        {
		            GetComponent<Animator>().SetBool("Unlock", isPurchased);
		        }
	        }

	        public void Serialize(Blackboard itemInfoBB)
	        {
	            BlackboardUtils.SetOrCreateValue(GetComponent<Blackboard>(), "itemInfoBB", itemInfoBB);
	        }

	        public void OnClick()
	        {
	            // onClick must be assigned first; ShopUI sets it to OnSelectItem when it fills the
	            // tile.
	            onClick(this);
	        }
            
	        public void Select()
	        {
	            selectObj.SetActive(true);
	        }

	        public void Deselect()
	        {
	            selectObj.SetActive(false);
	        }
	    }
	}
