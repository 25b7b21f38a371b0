/*
 * Compares an int blackboard variable, named by valueA, against valueB using the chosen
 * CompareMethod.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Condition {
	[Category("★ RennoRen/Blackboard")]
	public class CheckInt32 : ConditionTask<Blackboard> {
		public BBParameter<string> valueA;
		public CompareMethod checkType;
		public BBParameter<int> valueB;

		protected override string info {
			get {
				// Editor summary that joins the variable name, the comparison symbol and valueB.
				return valueA + OperationTools.GetCompareString(checkType) + valueB;
			}
		}

		protected override bool OnCheck() {
			var variable = BlackboardUtils.FindVariable<int>(agent, valueA.value);
			return OperationTools.Compare(variable.value, valueB.value, checkType);
		}
	}
}
