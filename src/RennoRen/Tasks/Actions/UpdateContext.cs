/*
 * Calls UpdateContext on the agent's ContextElement with the force flag from the parameter, and
 * always reports success.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/Context")]
	public class UpdateContext : ActionTask<ContextElement> {
        public BBParameter<bool> isForceUpdate;
        
		protected override string info {
			get {
				return string.Format("{0}.UpdateContext({1})", agentInfo, isForceUpdate);
			}
		}

		protected override void OnExecute() {
            agent.UpdateContext(isForceUpdate.value);
			EndAction(true);
		}
	}
}
