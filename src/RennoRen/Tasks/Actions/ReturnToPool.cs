/*
 * Hands the agent back to its pool through its PooledObject component, then finishes.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/Utils/Pool")]
	public class ReturnToPool : ActionTask<Transform> {
		protected override void OnExecute() {
			agent.GetComponent<PooledObject>().ReturnToPool();
			EndAction();
		}
	}
}
