/*
 * Finishes immediately when executed, doing no other work.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/PlayFab")]
	public class Authenticate : ActionTask {

		protected override void OnExecute() {
			EndAction();
		}
	}
}
