/*
 * Rotates the agent by axis scaled by a random factor between 0 and 360; for example, axis (0,1,0)
 * with a random value of 0.25 turns it 90 degrees.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/Utils/Random")]
	public class RandomRotation : ActionTask<Transform> {
		public BBParameter<Vector3> axis;

		protected override void OnExecute() {
			agent.Rotate(axis.value * Random.value * 360);
			EndAction();
		}
	}
}
