/*
 * Moves the agent to a random local position inside a circle of the given radius, with z set to
 * zero, then finishes.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/Utils/Random")]
	public class InsideUnitCircle : ActionTask<Transform> {
		public BBParameter<float> radius;

		protected override void OnExecute() {
			agent.localPosition = Random.insideUnitCircle * radius.value;
			EndAction();
		}
	}
}
