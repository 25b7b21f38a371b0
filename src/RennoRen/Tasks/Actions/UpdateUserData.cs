/*
 * Sends the data dictionary to ClientAPI.UpdateUserData as public user data, with the UserData
 * blackboard on the main blackboard as the target. The action ends when the reply arrives, failing
 * on error.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using PlayFab.ClientModels;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/PlayFab")]
	public class UpdateUserData : ActionTask {
		public BBParameter<Dictionary<string, string>> data;

		protected override void OnExecute() {
			ClientAPI.UpdateUserData(data.value, null, UserDataPermission.Public, MainBlackboard.Get().GetValue<Blackboard>("UserData"), ResultCallback, ErrorCallback);
		}
		
		private void ResultCallback(UpdateUserDataResult result) {
			EndAction();
		}

		private void ErrorCallback(PlayFab.PlayFabError error) {
			EndAction(false);
		}
	}
}
