/*
 * Unity components linking a string-keyed MessageDispatcher with NodeCanvas graphs and
 * blackboards. Two weak singletons expose a shared Blackboard through a static Get. DispatchEvent
 * and DispatchEventOnEnable send an EventData named by messageName on the channel eventName.
 * DispatchEventRegister listens on its channels while enabled and hands each EventData to the
 * sibling MessageRouter as "OnDispatchEvent", the callback the dispatch condition tasks receive.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Services;
using UnityEngine;

namespace RennoRen
{
    public class ContentBlackboard : MonoWeakSingleton<ContentBlackboard>
    {
        public Blackboard blackboard;

        /// <summary>
        /// Reads the blackboard field of whatever instance the singleton base currently holds.
        /// </summary>
        public static Blackboard Get()
        {
            return Instance.blackboard;
        }
    }

    public class DispatchEvent : MonoBehaviour
    {
        /// <summary>
        /// Channel key; only handlers registered under this exact name receive the message.
        /// </summary>
        public string eventName = "Game";
        public void DispatchNow(string messageName)
        {
            var eventData = new EventData(messageName);
            MessageDispatcher.Dispatch(eventName, eventData);
        }
    }

    public class DispatchEventOnEnable : MonoBehaviour
    {
        public string eventName = "Game";

        public string messageName;

        /// <summary>
        /// Runs on every enable, not just the first, so re-enabling the object sends the message
        /// again.
        /// </summary>
        private void OnEnable()
        {
            var eventData = new EventData(messageName);
            MessageDispatcher.Dispatch(eventName, eventData);
        }
    }

    /// <summary>
    /// 分发事件注册器
    /// </summary>
    [RequireComponent(typeof(MessageRouter))]
    public class DispatchEventRegister : MonoBehaviour
    {
        public List<string> eventNames;

        private MessageRouter _router;
        /// <summary>
        /// Looks up the required MessageRouter once and caches it.
        /// </summary>
        protected MessageRouter router { get { return _router ?? (_router = GetComponent<MessageRouter>()); } }
        /// <summary>
        /// Must equal the EventReceiver name on the condition tasks, or relayed events reach no
        /// task.
        /// </summary>
        const string ON_DISPATCH_EVENT = "OnDispatchEvent";

        /// <summary>
        /// Registers the same Dispatch method that OnDisable removes; if eventNames changes while
        /// enabled, the two sets no longer match.
        /// </summary>
        private void OnEnable()
        {
            for (int i = 0; i < eventNames.Count; i++)
            {
                MessageDispatcher.Register(eventNames[i], Dispatch);
            }
        }

        private void OnDisable()
        {
            for (int i = 0; i < eventNames.Count; i++)
            {
                MessageDispatcher.UnRegister(eventNames[i], Dispatch);
            }
        }

        public void Dispatch(EventData eventData)
        {
            router.Dispatch(ON_DISPATCH_EVENT, eventData);
        }
    }

    public class MainBlackboard : MonoWeakSingleton<MainBlackboard>
    {
        public Blackboard blackboard; 

        /// <summary>
        /// Same pattern as ContentBlackboard.Get, for a separate singleton.
        /// </summary>
        public static Blackboard Get()
        {
            return Instance.blackboard;
        }
    }

}
