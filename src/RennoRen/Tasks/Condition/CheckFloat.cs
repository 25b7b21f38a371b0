using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Condition {
	[Category("★ RennoRen/Blackboard")]
	public class CheckFloat : ConditionTask<Blackboard> {
		public BBParameter<string> valueA;
		public CompareMethod checkType;
		public BBParameter<float> valueB;
		/// <summary>
		/// This tolerance is handed to OperationTools.Compare, and the inspector limits it to the
		/// range 0 to 0.1.
		/// </summary>
		[SliderField(0, 0.1f)]
		public float differenceThreshold = 0.05f;

		protected override string info {
			get {
				return valueA + OperationTools.GetCompareString(checkType) + valueB;
			}
		}

		protected override bool OnCheck() {
			// valueA must name a float variable on the agent's blackboard.
			var variable = BlackboardUtils.FindVariable<float>(agent, valueA.value);
			return OperationTools.Compare(variable.value, valueB.value, checkType, differenceThreshold);
		}
	}
}
