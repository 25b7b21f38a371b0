// Stand-in for NodeCanvas (ParadoxNotion): action and condition tasks, graph owners, and the host
// side that runs them (what a graph would do).
using System;
using System.Collections.Generic;
using System.Reflection;
using ParadoxNotion;
using ParadoxNotion.Design;
using ParadoxNotion.Services;
using UnityEngine;

namespace NodeCanvas.Framework
{
    public enum Status
    {
        Failure = 0,
        Success = 1,
        Running = 2,
        Resting = 3,
    }

    public abstract class Task
    {
        private Component _agent;

        protected Task()
        {
            // As NodeCanvas does when a task is made, every unset parameter gets an instance.
            foreach (var field in ParameterFields(GetType()))
            {
                if (field.GetValue(this) == null)
                {
                    field.SetValue(this, Activator.CreateInstance(field.FieldType));
                }
            }
        }

        public virtual Type agentType { get { return typeof(Component); } }
        public Component agent { get { return _agent; } }
        public string agentInfo { get { return _agent != null ? _agent.name : "Self"; } }
        protected virtual string info { get { return GetType().Name; } }
        public string summaryInfo { get { return info; } }

        /// <summary>
        /// Takes the component of agentType from the given agent and binds every parameter to the
        /// blackboard.
        /// </summary>
        public bool Set(Component newAgent, IBlackboard newBlackboard)
        {
            foreach (var field in ParameterFields(GetType()))
            {
                ((BBParameter)field.GetValue(this)).bb = newBlackboard;
            }
            if (newAgent == null)
            {
                _agent = null;
                return false;
            }
            _agent = agentType.IsInstanceOfType(newAgent) ? newAgent : newAgent.GetComponent(agentType);
            return _agent != null;
        }

        /// <summary>
        /// Sends a graph event to the graph owner on the agent's object.
        /// </summary>
        public void SendEvent<T>(string eventName, T eventValue)
        {
            var owner = _agent != null ? _agent.GetComponent<GraphOwner>() : null;
            if (owner != null)
            {
                owner.SendEvent(new EventData<T>(eventName, eventValue));
            }
        }

        public override string ToString()
        {
            return info;
        }

        private static IEnumerable<FieldInfo> ParameterFields(Type type)
        {
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (typeof(BBParameter).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                {
                    yield return field;
                }
            }
        }
    }

    public abstract class ActionTask : Task
    {
        public Status status { get; private set; } = Status.Resting;
        public bool isRunning { get { return status == Status.Running; } }
        public float elapsedTime { get; private set; }

        /// <summary>
        /// Host side, called once a frame: the first call starts the action (OnExecute, then
        /// OnUpdate while it runs), later calls advance it until EndAction.
        /// </summary>
        public Status ExecuteAction(Component agent, IBlackboard blackboard)
        {
            if (!isRunning)
            {
                if (!Set(agent, blackboard))
                {
                    return status = Status.Failure;
                }
                elapsedTime = 0;
                status = Status.Running;
                OnExecute();
                if (isRunning)
                {
                    OnUpdate();
                }
                return status;
            }
            elapsedTime += Time.deltaTime;
            OnUpdate();
            return status;
        }

        public void EndAction()
        {
            EndAction(true);
        }

        public void EndAction(bool success)
        {
            if (!isRunning)
            {
                return;
            }
            status = success ? Status.Success : Status.Failure;
        }

        protected virtual void OnExecute() { }
        protected virtual void OnUpdate() { }
    }

    public abstract class ActionTask<TAgent> : ActionTask where TAgent : class
    {
        public override Type agentType { get { return typeof(TAgent); } }
        public new TAgent agent { get { return base.agent as TAgent; } }
    }

    public abstract class ConditionTask : Task
    {
        private bool? yieldReturn;

        /// <summary>
        /// True between Enable and Disable, while the condition's node is active.
        /// </summary>
        public bool isActive { get; private set; }

        /// <summary>
        /// Host side: checks once. A value given by YieldReturn is returned first, once.
        /// </summary>
        public bool CheckCondition(Component agent, IBlackboard blackboard)
        {
            if (!Set(agent, blackboard))
            {
                return false;
            }
            if (yieldReturn.HasValue)
            {
                var value = yieldReturn.Value;
                yieldReturn = null;
                return value;
            }
            return OnCheck();
        }

        /// <summary>
        /// Host side: activates the condition; one with [EventReceiver] is registered with the
        /// MessageRouter on its agent's object until Disable.
        /// </summary>
        public void Enable(Component agent, IBlackboard blackboard)
        {
            Set(agent, blackboard);
            isActive = true;
            var receiver = (EventReceiverAttribute)Attribute.GetCustomAttribute(GetType(), typeof(EventReceiverAttribute));
            if (receiver != null && this.agent != null)
            {
                var router = this.agent.GetComponent<MessageRouter>() ?? this.agent.gameObject.AddComponent<MessageRouter>();
                router.Register(this, receiver.eventMessages);
            }
        }

        public void Disable()
        {
            isActive = false;
            yieldReturn = null;
            var router = agent != null ? agent.GetComponent<MessageRouter>() : null;
            if (router != null)
            {
                router.UnRegister(this);
            }
        }

        protected void YieldReturn(bool value)
        {
            if (isActive)
            {
                yieldReturn = value;
            }
        }

        protected virtual bool OnCheck()
        {
            return true;
        }
    }

    public abstract class ConditionTask<TAgent> : ConditionTask where TAgent : class
    {
        public override Type agentType { get { return typeof(TAgent); } }
        public new TAgent agent { get { return base.agent as TAgent; } }
    }

    /// <summary>
    /// Owns a graph; events sent to it reach the graph's conditions as "OnCustomEvent" through
    /// the MessageRouter on the same object.
    /// </summary>
    public class GraphOwner : MonoBehaviour
    {
        public void SendEvent(string eventName)
        {
            SendEvent(new EventData(eventName));
        }

        public void SendEvent<T>(string eventName, T eventValue)
        {
            SendEvent(new EventData<T>(eventName, eventValue));
        }

        public void SendEvent(EventData eventData)
        {
            var router = GetComponent<MessageRouter>();
            if (router != null)
            {
                router.Dispatch("OnCustomEvent", eventData);
            }
        }

        public static void SendGlobalEvent<T>(string eventName, T eventValue)
        {
            SendGlobalEvent(new EventData<T>(eventName, eventValue));
        }

        private static void SendGlobalEvent(EventData eventData)
        {
            foreach (GraphOwner owner in FindObjectsOfType(typeof(GraphOwner)))
            {
                owner.SendEvent(eventData);
            }
        }
    }
}

namespace NodeCanvas.Framework.Internal
{
    // Named only by ParadoxNotion/Internal/AOTDummy*.cs; nothing calls them.
    public class ReflectedAction<T> { }
    public class ReflectedFunction<T> { }
}
