/*
 * Requests the catalog through ClientAPI, with saveAs as the target blackboard, and ends either at
 * once or when the request answers.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using PlayFab.ClientModels;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/PlayFab")]
	public class GetCatalogItems : ActionTask {
		public BBParameter<string> catalogVersion;
		public bool                @async         = false;
		public BBParameter<Blackboard>  saveAs;

		protected override void OnExecute() {
			// With async set, both callbacks are null and the action succeeds right after the
			// call; otherwise it waits, succeeding on a result and failing on an error.
			ClientAPI.GetCatalogItems(catalogVersion.value, saveAs.value, @async ? null : (System.Action<GetCatalogItemsResult>) ResultCallback, @async ? null : (System.Action<PlayFab.PlayFabError>) ErrorCallback);
			if (@async) {
				EndAction();
			}
		}

		private void ResultCallback(GetCatalogItemsResult result) {
			EndAction();
		}

		private void ErrorCallback(PlayFab.PlayFabError error) {
			EndAction(false);
		}
	}
}
