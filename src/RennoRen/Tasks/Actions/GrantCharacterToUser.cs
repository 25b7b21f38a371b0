/*
 * Grants a character by mapping itemId to a bundle item ID and reading that item's catalog version
 * and display name from the Catalog blackboard on the main blackboard. Those values go to
 * ClientAPI, and the action waits for the reply, succeeding or failing with it.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using PlayFab.ClientModels;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/PlayFab")]
	public class GrantCharacterToUser : ActionTask {
		public BBParameter<string> itemId;

		protected override void OnExecute() {
            var bundleItemId = ApplicationSettings.GetBundleItemId(itemId.value); 
            var catalogData = MainBlackboard.Get().GetValue<Blackboard>("Catalog").GetValue<Blackboard>(bundleItemId);
			ClientAPI.GrantCharacterToUser(catalogData.GetValue<string>("CatalogVersion"), bundleItemId, catalogData.GetValue<string>("DisplayName"), ResultCallback, ErrorCallback);
		}
		
		private void ResultCallback(GrantCharacterToUserResult result) {
			EndAction();
		}

		private void ErrorCallback(PlayFab.PlayFabError error) {
			EndAction(false);
		}
	}
}
