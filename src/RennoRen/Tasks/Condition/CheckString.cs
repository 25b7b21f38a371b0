/*
 * Checks whether the string variable named by valueA equals valueB, using an ordinal comparison.
 */
using System;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Condition {
	[Category("★ RennoRen/Blackboard")]
	public class CheckString : ConditionTask<Blackboard> {
		public BBParameter<string> valueA;
		public BBParameter<string> valueB;

		protected override string info {
			get {
				return $"{valueA} == {valueB}";
			}
		}

		protected override bool OnCheck() {
			var variable = BlackboardUtils.FindVariable<String>(agent, valueA.value);
			// Two nulls count as equal; a null compared with a non-null string does not.
			return String.Equals(variable.value, valueB.value);
		}
	}
}
