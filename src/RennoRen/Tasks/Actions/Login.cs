/*
 * Logs in through ClientAPI.Login, using an account-creation flag and info-request settings read
 * from blackboard parameters, and passes the saveAs blackboard along with them.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using PlayFab.ClientModels;
using List = System.Collections.Generic.List<string>;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/PlayFab")]
	public class Login : ActionTask {
        public BBParameter<bool>    createAccount;
		public BBParameter<bool>    getUserAccountInfo;	
		public BBParameter<bool>    getUserInventory;
		public BBParameter<bool>    getUserVirtualCurrency;
		public BBParameter<List>    userDataKeys;
		public BBParameter<List>    userReadOnlyDataKeys;
		public BBParameter<bool>    getCharacterInventories;
		public BBParameter<bool>    getCharacterList;
		public BBParameter<List>    titleDataKeys;
		public BBParameter<List>    playerStatisticNames;
		public BBParameter<bool>    getPlayerProfile;

		public bool     @async  = false;
		public BBParameter<Blackboard>  saveAs;

		protected override void OnExecute() {
			// With async off, the action stays running until ResultCallback succeeds it or
			// ErrorCallback fails it; with async on, null callbacks are passed instead.
			ClientAPI.Login(
				createAccount.value,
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
				@async ? null : (System.Action<LoginResult>) ResultCallback,
				@async ? null : (System.Action<PlayFab.PlayFabError>) ErrorCallback
			);
			// Async mode reports success right away, so a later login failure never reaches this
			// action.
			if (@async) {
				EndAction();
			}
		}
		
		private void ResultCallback(LoginResult result) {
			EndAction(true);
		}

		private void ErrorCallback(PlayFab.PlayFabError error) {
			EndAction(false);
		}
	}
}
