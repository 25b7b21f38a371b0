/*
 * Finds a bool variable named by valueA on the agent blackboard and tests it against valueB, which
 * defaults to true.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Condition {
	[Category("★ RennoRen/Blackboard")]
	public class CheckBoolean : ConditionTask<Blackboard> {
		public BBParameter<string> valueA;
		public BBParameter<bool>   valueB = true;

		protected override string info {
			get {
				return $"{valueA} == {valueB}";
			}
		}

		protected override bool OnCheck() {
			var variable = BlackboardUtils.FindVariable<bool>(agent, valueA.value);
			// A missing variable logs an error and makes the check return false.
			if (variable == null) {
				UnityEngine.Debug.LogError($"[Blackboard]({agent.name}) Null variable founded in " + valueA.value);
				return false;
			}
			
			return variable.value == valueB.value;
		}
	}
}
