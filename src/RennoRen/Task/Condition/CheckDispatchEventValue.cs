/*
 * Turns true when a relayed "OnDispatchEvent" has a matching name and an EventData<T> payload
 * equal to value. Polling never succeeds, so only the callback satisfies it.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Task.Condition
{
    [Category("★ RennoRen/Utils")]
    [EventReceiver("OnDispatchEvent")]
    public class CheckDispatchEventValue<T> : ConditionTask<GraphOwner>
    {
        [RequiredField]
        public BBParameter<string> eventName;
        public BBParameter<T> value;

        protected override string info => $"★ Event [{eventName}].value == {value}";

        /// <summary>
        /// 监听分发事件
        /// </summary>
        protected override bool OnCheck()
        {
            return false;
        }

        public void OnDispatchEvent(ParadoxNotion.EventData receivedEvent)
        {
            var castData = receivedEvent as ParadoxNotion.EventData<T>;
            // object.Equals treats two nulls as equal and otherwise uses the payload type's
            // Equals; value types compare by value after boxing.
            if (isActive == true && castData != null && receivedEvent.name.Equals(eventName.value) && Equals(castData.value, value.value))
            {
                YieldReturn(true);
            }
        }
    }
}
