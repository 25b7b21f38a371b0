/*
 * Conditions that turn true when the owner's MessageRouter relays an "OnDispatchEvent" whose name
 * equals eventName, case-sensitively. The generic form also needs an EventData<T> payload and
 * stores it in a blackboard variable before yielding. Both return false from OnCheck, so only the
 * callback can satisfy them.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;

namespace RennoRen.Task.Condition
{
    [Category("★ RennoRen/Utils")]
    [EventReceiver("OnDispatchEvent")]
    public class CheckDispatchEvent : ConditionTask<GraphOwner>
    {
        [RequiredField]
        public BBParameter<string> eventName;

        protected override string info => "★ [" + eventName + "]";

        /// <summary>
        /// 监听分发事件
        /// </summary>
        protected override bool OnCheck()
        {
            return false;
        }

        public void OnDispatchEvent(EventData receivedEvent)
        {
            // Ordinal, case-sensitive match, unlike the upper-casing in CheckEventInt.
            if (isActive == true && receivedEvent.name.Equals(eventName.value))
            {
                YieldReturn(true);
            }
        }

    }

    /// <summary>
    /// Like CheckDispatchEvent, for an event carrying a T: the value is saved before the condition
    /// turns true.
    /// </summary>
    [Category("★ RennoRen/Utils")]
    [EventReceiver("OnDispatchEvent")]
    public class CheckDispatchEvent<T> : ConditionTask<GraphOwner>
    {
        [RequiredField]
        public BBParameter<string> eventName;
        /// <summary>
        /// Limited to blackboard variables, so the stored payload stays readable after the event.
        /// </summary>
        [BlackboardOnly]
        public BBParameter<T> saveEventValue;

        protected override string info => "★ [" + eventName + "] → " + saveEventValue;

        protected override bool OnCheck()
        {
            return false;
        }

        public void OnDispatchEvent(EventData receivedEvent)
        {
            // Null for untyped EventData or a payload of another type, so those events are
            // skipped.
            var castData = receivedEvent as EventData<T>;
            if (isActive == true && castData != null && receivedEvent.name.Equals(eventName.value))
            {
                // Stored before YieldReturn so the variable already holds the value when the
                // condition reports true.
                saveEventValue.value = castData.value;
                YieldReturn(true);
            }
        }
    }
}
