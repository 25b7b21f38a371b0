/*
 * Starts a wheel simulation with the given torque, target angle and extra rotation count if the
 * agent has a UIWheel; without one, it still finishes successfully.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/UI")]
	public class SimulationUIWheel : ActionTask<Transform> {
		public BBParameter<float> initialTorque;
		public BBParameter<float> desiredAngle;
		public BBParameter<int> additionalRotationCount;
		
		protected override void OnExecute() {
			var wheel = agent.GetComponent<UIWheel>();
			if (wheel != null) {
				wheel.Simulation(initialTorque.value, desiredAngle.value, additionalRotationCount.value);
			}
			EndAction();
		}
	}
}
