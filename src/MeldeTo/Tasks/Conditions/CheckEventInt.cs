/*
 * Turns true only when an int-carrying custom event arrives whose name matches eventName, ignoring
 * case, and whose value passes checkType against value. Polling never succeeds, so the graph
 * advances only through the event callback.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;

namespace MeldeTo.Tasks.Conditions
{
    [EventReceiver("OnCustomEvent")]
    [Category("★ RennoRen/Utility")]
    public class CheckEventInt : ConditionTask<GraphOwner>
    {

        [RequiredField]
        public BBParameter<string> eventName;
        public BBParameter<int> value;
        public CompareMethod checkType;

        protected override string info => $"Event [{eventName}].value {OperationTools.GetCompareString(checkType)} {value}";

        /// <summary>
        /// 监听Int类型事件
        /// </summary>
        protected override bool OnCheck()
        {
            // Always false, so success comes only from YieldReturn in OnCustomEvent.
            return false;
        }

        public void OnCustomEvent(EventData receivedEvent)
        {
            var castData = receivedEvent as EventData<int>;
            // Both names are upper-cased, so an event named "hit" matches eventName "HIT"; events
            // without an int payload fail the cast and are ignored.
            if (castData != null && isActive == true && receivedEvent.name.ToUpper() == eventName.value.ToUpper())
            {
                if (OperationTools.Compare(castData.value, value.value, checkType))
                {
                    YieldReturn(true);
                }
            }
        }
    }
}
