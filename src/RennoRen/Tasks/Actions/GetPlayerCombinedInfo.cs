/*
 * Forwards a player ID, a set of request flags and key lists to ClientAPI.GetPlayerCombinedInfo,
 * along with the saveAs blackboard. When the action ends depends on the async setting: either
 * right after the call, or when the request answers.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using PlayFab.ClientModels;
using List = System.Collections.Generic.List<string>;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/PlayFab")]
	public class GetPlayerCombinedInfo : ActionTask {
		public BBParameter<string> playFabId;
		public BBParameter<bool>   getUserAccountInfo;	
		public BBParameter<bool>   getUserInventory;
		public BBParameter<bool>   getUserVirtualCurrency;
		public BBParameter<List>   userDataKeys;
		public BBParameter<List>   userReadOnlyDataKeys;
		public BBParameter<bool>   getCharacterInventories;
		public BBParameter<bool>   getCharacterList;
		public BBParameter<List>   titleDataKeys;
		public BBParameter<List>   playerStatisticNames;
		public BBParameter<bool>   getPlayerProfile;

		public bool     @async        = false;
		public BBParameter<Blackboard>  saveAs;

		protected override void OnExecute() {
			// The argument order must match ClientAPI's parameter order; with async set, null
			// callbacks are passed, so no reply can end the action later.
			ClientAPI.GetPlayerCombinedInfo(
				playFabId.value,
				getUserAccountInfo.value,
				getUserInventory.value,
				getUserVirtualCurrency.value,
				userDataKeys.value,
				userReadOnlyDataKeys.value,
				getCharacterInventories.value,
				getCharacterList.value,
				titleDataKeys.value,
				playerStatisticNames.value,
				getPlayerProfile.value,
				saveAs.value,
				@async ? null : (System.Action<GetPlayerCombinedInfoResult>) ResultCallback,
				@async ? null : (System.Action<PlayFab.PlayFabError>) ErrorCallback
			);
			// Async mode succeeds immediately, without waiting for the request's outcome.
			if (@async) {
				EndAction();
			}
		}

		private void ResultCallback(GetPlayerCombinedInfoResult result) {
			EndAction();
		}

		private void ErrorCallback(PlayFab.PlayFabError error) {
			// Logs a fixed marker before reporting failure; the error object itself is not
			// inspected.
			UnityEngine.Debug.Log("FF");
			EndAction(false); 
		}
	}
}
