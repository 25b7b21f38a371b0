/*
 * Maps event names to multicast delegates in one lazily created instance. Register combines a
 * handler into the delegate for its name. UnRegister removes a handler and drops the name once no
 * handlers remain. Dispatch invokes every handler for the name in the order they were registered.
 */
using ParadoxNotion;
using System.Collections.Generic;

namespace RennoRen
{
    public class MessageDispatcher : Singleton<MessageDispatcher>
    {
        public delegate void EventDelegate(EventData eventData);

        private Dictionary<string, EventDelegate> delegates = new Dictionary<string, EventDelegate>();

        public static void Register(string eventName, EventDelegate del)
        {
            EventDelegate eventDelegate;
            if (Instance.delegates.TryGetValue(eventName, out eventDelegate))
            {
                // Delegates are immutable, so the combined delegate must be written back into the
                // dictionary. Registering the same handler twice makes it run twice.
                Instance.delegates[eventName] = eventDelegate += del;
            }
            else
            {
                Instance.delegates[eventName] = del;
            }
        }

        public static void UnRegister(string eventName, EventDelegate del)
        {
            EventDelegate eventDelegate;
            if (Instance.delegates.TryGetValue(eventName, out eventDelegate))
            {
                // Removing a handler that was never registered leaves the delegate unchanged.
                eventDelegate -= del;
                if (eventDelegate == null)
                {
                    // Removing the empty entry means a later Dispatch for this name finds nothing
                    // and does nothing.
                    Instance.delegates.Remove(eventName);
                }
                else
                {
                    Instance.delegates[eventName] = eventDelegate;
                }
            }
        }

        public static void Dispatch(string eventName, EventData eventData)
        {
            EventDelegate eventDelegate;
            if (Instance.delegates.TryGetValue(eventName, out eventDelegate))
            {
                // An exception thrown by one handler stops the handlers after it from running.
                eventDelegate(eventData);
            }
        }
    }
}
