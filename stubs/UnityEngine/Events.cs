// Stand-in for UnityEngine.Events (Unity engine): UnityAction and UnityEvent with runtime listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    [Serializable]
    public abstract class UnityEventBase
    {
        /// <summary>
        /// Unity's UnityEventBase also holds persistent Inspector listeners and has
        /// RemoveAllListeners; this stub holds runtime listeners only.
        /// </summary>
        internal readonly List<Delegate> calls = new List<Delegate>();

        protected void AddCall(Delegate call)
        {
            if (call != null)
            {
                calls.Add(call);
            }
        }

        protected void RemoveCall(Delegate call)
        {
            calls.RemoveAll(d => d.Equals(call));
        }

        protected Delegate[] Snapshot() => calls.ToArray();

        // For Instantiate: a new event of the same type whose listeners on copied objects are
        // bound to the copies; other listeners are kept as they are.
        internal UnityEventBase CloneFor(Dictionary<Object, Object> map)
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (var call in calls)
            {
                Delegate rebound = null;
                foreach (var single in call.GetInvocationList())
                {
                    var target = single.Target as Object;
                    var part = target is not null && map != null && map.TryGetValue(target, out var mapped)
                        ? Delegate.CreateDelegate(single.GetType(), mapped, single.Method)
                        : single;
                    rebound = Delegate.Combine(rebound, part);
                }
                copy.calls.Add(rebound);
            }
            return copy;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddCall(call);
        public void RemoveListener(UnityAction call) => RemoveCall(call);

        public void Invoke()
        {
            foreach (UnityAction call in Snapshot())
            {
                call();
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        /// <summary>
        /// Unity's UnityEvent&lt;T0&gt; and UnityEvent&lt;T0, T1&gt; also have RemoveListener; in
        /// this stub a listener that takes arguments cannot be removed once added.
        /// </summary>
        public void AddListener(UnityAction<T0> call) => AddCall(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in Snapshot())
            {
                call(arg0);
            }
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => AddCall(call);

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (UnityAction<T0, T1> call in Snapshot())
            {
                call(arg0, arg1);
            }
        }
    }
}
