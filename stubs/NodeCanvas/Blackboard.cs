// Stand-in for NodeCanvas (ParadoxNotion): blackboards, variables and task parameters.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NodeCanvas.Framework
{
    public interface IBlackboard
    {
        Dictionary<string, Variable> variables { get; }
        Variable GetVariable(string varName, Type ofType = null);
        Variable<T> GetVariable<T>(string varName);
        T GetValue<T>(string varName);
        Variable SetValue(string varName, object value);
        Variable AddVariable(string varName, Type type);
    }

    /// <summary>
    /// A component holding named variables. NodeCanvas serializes them, so the list below carries
    /// them through Instantiate (ISerializationCallbackReceiver).
    /// </summary>
    public class Blackboard : MonoBehaviour, IBlackboard, ISerializationCallbackReceiver
    {
        /// <summary>
        /// Variables are serialized here as this plain list, whereas NodeCanvas stores a
        /// blackboard's variables as serialized JSON text with a separate list of object
        /// references.
        /// </summary>
        [SerializeField] private List<Variable> _serializedVariables = new List<Variable>();

        private Dictionary<string, Variable> _variables = new Dictionary<string, Variable>();
        public Dictionary<string, Variable> variables { get { return _variables; } }

        public Variable AddVariable(string varName, object value)
        {
            var type = value == null ? typeof(object) : value.GetType();
            Variable variable;
            if (_variables.TryGetValue(varName, out variable) && variable.varType.IsAssignableFrom(type))
            {
                variable.value = value;
                return variable;
            }
            variable = AddVariable(varName, type);
            variable.value = value;
            return variable;
        }

        public Variable AddVariable(string varName, Type type)
        {
            var variable = (Variable)Activator.CreateInstance(typeof(Variable<>).MakeGenericType(type));
            variable.name = varName;
            _variables[varName] = variable;
            return variable;
        }

        public Variable RemoveVariable(string varName)
        {
            Variable variable;
            if (_variables.TryGetValue(varName, out variable))
            {
                _variables.Remove(varName);
            }
            return variable;
        }

        public Variable GetVariable(string varName, Type ofType = null)
        {
            Variable variable;
            if (varName != null && _variables.TryGetValue(varName, out variable))
            {
                if (ofType == null || ofType.IsAssignableFrom(variable.varType))
                {
                    return variable;
                }
            }
            return null;
        }

        public Variable<T> GetVariable<T>(string varName)
        {
            return GetVariable(varName, typeof(T)) as Variable<T>;
        }

        public T GetValue<T>(string varName)
        {
            var variable = GetVariable(varName);
            if (variable == null)
            {
                Debug.LogError("[Blackboard] No variable '" + varName + "' on " + name);
                return default(T);
            }
            return variable.value is T ? (T)variable.value : default(T);
        }

        /// <summary>
        /// Sets an existing variable only; a missing one is logged and null is returned.
        /// </summary>
        public Variable SetValue(string varName, object value)
        {
            var variable = GetVariable(varName);
            if (variable == null)
            {
                Debug.LogError("[Blackboard] No variable '" + varName + "' to set on " + name);
                return null;
            }
            variable.value = value;
            return variable;
        }

        public void OnBeforeSerialize()
        {
            _serializedVariables = new List<Variable>(_variables.Values);
        }

        public void OnAfterDeserialize()
        {
            _variables = new Dictionary<string, Variable>();
            foreach (var variable in _serializedVariables)
            {
                if (variable != null)
                {
                    _variables[variable.name] = variable;
                }
            }
        }
    }

    [Serializable]
    public abstract class Variable
    {
        [SerializeField] private string _name;

        public string name { get { return _name; } set { _name = value; } }
        public abstract Type varType { get; }
        public object value { get { return GetValueBoxed(); } set { SetValueBoxed(value); } }

        protected abstract object GetValueBoxed();
        protected abstract void SetValueBoxed(object value);

        public override string ToString()
        {
            return name;
        }
    }

    [Serializable]
    public class Variable<T> : Variable
    {
        [SerializeField] private T _value;

        public override Type varType { get { return typeof(T); } }
        public new T value { get { return _value; } set { _value = value; } }

        protected override object GetValueBoxed()
        {
            return _value;
        }

        protected override void SetValueBoxed(object newValue)
        {
            _value = Convert<T>(newValue);
        }

        internal static TOut Convert<TOut>(object newValue)
        {
            if (newValue == null)
            {
                return default(TOut);
            }
            if (newValue is TOut)
            {
                return (TOut)newValue;
            }
            var type = Nullable.GetUnderlyingType(typeof(TOut)) ?? typeof(TOut);
            return (TOut)System.Convert.ChangeType(newValue, type);
        }
    }

    public abstract class BBParameter
    {
        [SerializeField] private string _name;

        /// <summary>
        /// The bound variable's name; null or empty when the parameter holds a literal.
        /// </summary>
        public string name { get { return _name; } set { _name = value; } }
        public IBlackboard bb { get; set; }
        public bool useBlackboard { get { return !string.IsNullOrEmpty(_name); } }
        public abstract Type varType { get; }
        public abstract object objectValue { get; set; }

        protected Variable varRef { get { return useBlackboard && bb != null ? bb.GetVariable(_name) : null; } }
    }

    /// <summary>
    /// A literal value, or (when name is set) the variable of that name on the task's blackboard.
    /// Writing a bound parameter whose variable is missing creates it.
    /// </summary>
    [Serializable]
    public class BBParameter<T> : BBParameter
    {
        [SerializeField] private T _value;

        public BBParameter() { }

        public BBParameter(T value)
        {
            _value = value;
        }

        public override Type varType { get { return typeof(T); } }
        public override object objectValue { get { return value; } set { this.value = Variable<T>.Convert<T>(value); } }

        public T value
        {
            get
            {
                if (!useBlackboard)
                {
                    return _value;
                }
                var variable = varRef;
                if (variable == null)
                {
                    return default(T);
                }
                if (variable.value is T)
                {
                    return (T)variable.value;
                }
                return typeof(T) == typeof(string) && variable.value != null ? (T)(object)variable.value.ToString() : default(T);
            }
            set
            {
                if (!useBlackboard)
                {
                    _value = value;
                    return;
                }
                if (bb == null)
                {
                    return;
                }
                var variable = varRef ?? bb.AddVariable(name, typeof(T));
                variable.value = value;
            }
        }

        public static implicit operator BBParameter<T>(T value)
        {
            return new BBParameter<T>(value);
        }

        public override string ToString()
        {
            if (useBlackboard)
            {
                return "$" + name;
            }
            return _value == null ? "NULL" : _value.ToString();
        }
    }
}
