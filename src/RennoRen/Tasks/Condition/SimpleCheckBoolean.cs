/*
 * Looks up two bool variables on the agent blackboard, both named by string parameters, and passes
 * when their values match.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Condition {
	[Category("★ RennoRen/Blackboard")]
	public class SimpleCheckBoolean : ConditionTask<Blackboard> {
		public BBParameter<string> valueA;
		public BBParameter<string> valueB;

		protected override string info {
			get {
				return $"{valueA} == {valueB}";
			}
		}

		protected override bool OnCheck() {
			var variableA = BlackboardUtils.FindVariable<bool>(agent, valueA.value);
			var variableB = BlackboardUtils.FindVariable<bool>(agent, valueB.value);
			// Unlike CheckBoolean, valueB here is a variable name, not a literal value; two
			// variables that both hold false also pass.
			return variableA.value == variableB.value;
		}
	}
}
