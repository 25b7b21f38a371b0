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
            // Polling never succeeds; the condition turns true only through YieldReturn when a
            // matching event arrives.
            return false;
        }

        public void OnDispatchEvent(EventData receivedEvent)
        {
            // Name matching is case-sensitive, and events arriving while the task is inactive are
            // ignored.
            if (isActive == true && receivedEvent.name.Equals(eventName.value))
            {
                YieldReturn(true);
            }
        }

    }
}
