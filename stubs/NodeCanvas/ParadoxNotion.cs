// Stand-in for ParadoxNotion (the NodeCanvas framework's base): event data, the message router,
// the editor attributes and the compare/operate helpers.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace ParadoxNotion
{
    public class EventData
    {
        public string name { get; private set; }
        public object value { get { return GetValue(); } }

        public EventData(string name)
        {
            this.name = name;
        }

        protected virtual object GetValue()
        {
            return null;
        }
    }

    public class EventData<T> : EventData
    {
        public new T value { get; private set; }

        public EventData(string name, T value) : base(name)
        {
            this.value = value;
        }

        protected override object GetValue()
        {
            return value;
        }
    }

    public enum CompareMethod
    {
        EqualTo,
        GreaterThan,
        LessThan,
        GreaterOrEqualTo,
        LessOrEqualTo,
    }

    public enum OperationMethod
    {
        Set,
        Add,
        Subtract,
        Multiply,
        Divide,
    }

    public static class OperationTools
    {
        public static string GetOperationString(OperationMethod om)
        {
            switch (om)
            {
                case OperationMethod.Add: return " += ";
                case OperationMethod.Subtract: return " -= ";
                case OperationMethod.Multiply: return " *= ";
                case OperationMethod.Divide: return " /= ";
                default: return " = ";
            }
        }

        public static string GetCompareString(CompareMethod cm)
        {
            switch (cm)
            {
                case CompareMethod.GreaterThan: return " > ";
                case CompareMethod.LessThan: return " < ";
                case CompareMethod.GreaterOrEqualTo: return " >= ";
                case CompareMethod.LessOrEqualTo: return " <= ";
                default: return " == ";
            }
        }

        public static int Operate(int a, int b, OperationMethod om)
        {
            switch (om)
            {
                case OperationMethod.Add: return a + b;
                case OperationMethod.Subtract: return a - b;
                case OperationMethod.Multiply: return a * b;
                case OperationMethod.Divide: return a / b;
                default: return b;
            }
        }

        public static float Operate(float a, float b, OperationMethod om)
        {
            switch (om)
            {
                case OperationMethod.Add: return a + b;
                case OperationMethod.Subtract: return a - b;
                case OperationMethod.Multiply: return a * b;
                case OperationMethod.Divide: return a / b;
                default: return b;
            }
        }

        public static bool Compare(int a, int b, CompareMethod cm)
        {
            switch (cm)
            {
                case CompareMethod.GreaterThan: return a > b;
                case CompareMethod.LessThan: return a < b;
                case CompareMethod.GreaterOrEqualTo: return a >= b;
                case CompareMethod.LessOrEqualTo: return a <= b;
                default: return a == b;
            }
        }

        /// <summary>
        /// Values closer than the threshold count as equal, for every method.
        /// </summary>
        public static bool Compare(float a, float b, CompareMethod cm, float threshold)
        {
            var equal = Math.Abs(a - b) <= threshold;
            switch (cm)
            {
                case CompareMethod.GreaterThan: return a > b && !equal;
                case CompareMethod.LessThan: return a < b && !equal;
                case CompareMethod.GreaterOrEqualTo: return a > b || equal;
                case CompareMethod.LessOrEqualTo: return a < b || equal;
                default: return equal;
            }
        }
    }
}

namespace ParadoxNotion.Services
{
    /// <summary>
    /// Forwards a message to the receivers registered for it, calling their method of that name.
    /// </summary>
    public class MessageRouter : MonoBehaviour
    {
        private readonly Dictionary<string, List<object>> listeners = new Dictionary<string, List<object>>();

        public void Register(object target, params string[] messages)
        {
            foreach (var message in messages)
            {
                List<object> targets;
                if (!listeners.TryGetValue(message, out targets))
                {
                    listeners[message] = targets = new List<object>();
                }
                if (!targets.Contains(target))
                {
                    targets.Add(target);
                }
            }
        }

        public void UnRegister(object target)
        {
            foreach (var targets in listeners.Values)
            {
                targets.Remove(target);
            }
        }

        public void Dispatch(string message, object arg)
        {
            List<object> targets;
            if (!listeners.TryGetValue(message, out targets))
            {
                return;
            }
            foreach (var target in targets.ToArray())
            {
                var method = FindMethod(target.GetType(), message, arg);
                if (method != null)
                {
                    method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
                }
            }
        }

        private static MethodInfo FindMethod(Type type, string message, object arg)
        {
            for (; type != null; type = type.BaseType)
            {
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var parameters = method.GetParameters();
                    if (method.Name == message && (parameters.Length == 0 ||
                        (parameters.Length == 1 && (arg == null || parameters[0].ParameterType.IsInstanceOfType(arg)))))
                    {
                        return method;
                    }
                }
            }
            return null;
        }
    }
}

namespace ParadoxNotion.Design
{
    [AttributeUsage(AttributeTargets.Class)]
    public class CategoryAttribute : Attribute
    {
        /// <summary>
        /// The category string is dropped in this stub, while the ParadoxNotion attribute keeps it
        /// in a public field that its editor reads.
        /// </summary>
        public CategoryAttribute(string category) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DescriptionAttribute : Attribute
    {
        /// <summary>
        /// The description is dropped here, while the ParadoxNotion attribute stores it for its
        /// editor.
        /// </summary>
        public DescriptionAttribute(string description) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RequiredFieldAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class BlackboardOnlyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SliderFieldAttribute : Attribute
    {
        /// <summary>
        /// Both bounds are ignored in this stub, while the ParadoxNotion attribute keeps them for
        /// the editor's slider.
        /// </summary>
        public SliderFieldAttribute(float min, float max) { }
    }

    /// <summary>
    /// Names the messages a task receives from the MessageRouter on its agent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class EventReceiverAttribute : Attribute
    {
        public readonly string[] eventMessages;
        public EventReceiverAttribute(params string[] eventMessages) { this.eventMessages = eventMessages; }
    }
}
