/*
 * Passes when the variable named by valueA is absent from the agent blackboard or holds null.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Condition {
	[Category("★ RennoRen/Blackboard")]
	public class CheckNull : ConditionTask<Blackboard> {
		public BBParameter<string> valueA;

		protected override string info {
			get {
				return valueA + " == NULL";
			}
		}

		protected override bool OnCheck() {
			var variable = BlackboardUtils.FindVariable(agent, valueA.value);
			// Both cases count as null, so a misspelled variable name also passes.
			return variable == null || variable.value == null; 
		}
	}
}
