/*
 * Two graph actions wait until their elapsed time reaches a delay, then send a named message
 * through MessageDispatcher and finish. The generic form also carries a typed value in
 * EventData<T>. Both check the delay in OnUpdate, so a delay of zero or less dispatches on the
 * first update.
 */
using ParadoxNotion;
using RennoRen;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/Utils")]
	public class DispatchEvent : ActionTask {
		public BBParameter<string> eventName = "Game";
		public BBParameter<string> messageName;
		public BBParameter<float> delay;
		
		protected override string info {
			get {
				return $"Dispatch({eventName}, {messageName}){( delay.value > 0 ? $" after {delay} sec." : string.Empty )}";
			}
		}
	
		protected override void OnUpdate() {
			// The task stays running across frames until elapsedTime reaches the delay; with a
			// delay of 1.5, it dispatches on the first update at or after 1.5 seconds.
			if (elapsedTime >= delay.value) {
				MessageDispatcher.Dispatch(eventName.value, new EventData(messageName.value));
				EndAction();
			}
		}
	}
	
	[Category("★ RennoRen/Utils")]
	public class DispatchEvent<T> : ActionTask {
		public BBParameter<string> eventName = "Game";
		public BBParameter<string> messageName;
		public BBParameter<T>      eventValue;
		public BBParameter<float> delay;
		
		protected override string info {
			get {
				return $"Dispatch({eventName}, {messageName}, {eventValue}){( delay.value > 0 ? $" after {delay} sec." : string.Empty )}";
			}
		}
		
		protected override void OnUpdate() {
			if (elapsedTime >= delay.value) {
				MessageDispatcher.Dispatch(eventName.value, new EventData<T>(messageName.value, eventValue.value));
				EndAction();
			}
		}
	}
}
