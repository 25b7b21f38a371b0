using System.Collections.Generic;
using ParadoxNotion;

namespace RennoRen
{
    /// <summary>
    /// Routes one dispatcher channel to handlers by message name. Delegate is the same instance on
    /// every read, so it can be registered in OnEnable and unregistered in OnDisable.
    /// </summary>
    public class MessageDispatchers
    {
        private Dictionary<string, MessageDispatcher.EventDelegate> handlers;

        public MessageDispatcher.EventDelegate Delegate { get; private set; }

        public MessageDispatchers(Dictionary<string, MessageDispatcher.EventDelegate> handlers)
        {
            this.handlers = handlers;
            Delegate = Dispatch;
        }

        private void Dispatch(EventData eventData)
        {
            // Names without a handler are ignored.
            MessageDispatcher.EventDelegate handler;
            if (handlers.TryGetValue(eventData.name, out handler))
            {
                handler(eventData);
            }
        }
    }
}
