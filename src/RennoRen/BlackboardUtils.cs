using System;
using System.Collections.Generic;
using NodeCanvas.Framework;
using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// Blackboard helpers. A path is a variable name, or names separated by '/' that walk through
    /// child blackboards. "/A/B" starts at the main blackboard, "./A" at the content blackboard and a
    /// plain "A/B" at the blackboard given (the main blackboard when none is given).
    /// </summary>
    public static class BlackboardUtils
    {
        public static Variable<T> SetOrCreateValue<T>(Blackboard bb, string name, T value)
        {
            var variable = bb.GetVariable(name) as Variable<T> ?? (Variable<T>)bb.AddVariable(name, typeof(T));
            variable.value = value;
            return variable;
        }

        /// <summary>
        /// A child blackboard lives on its own GameObject under the parent's object and is kept in
        /// a variable of the parent.
        /// </summary>
        public static Blackboard GetOrCreateBlackboard(this Blackboard bb, string name)
        {
            var variable = bb.GetVariable<Blackboard>(name);
            if (variable != null && variable.value != null)
            {
                return variable.value;
            }
            var go = new GameObject(name);
            go.transform.SetParent(bb.transform, false);
            var child = go.AddComponent<Blackboard>();
            SetOrCreateValue(bb, name, child);
            return child;
        }

        /// <summary>
        /// Finds the variable at the path, creating the blackboards on the way and the variable
        /// itself when missing. Null when a variable of another type already has the name.
        /// </summary>
        public static Variable<T> GetOrCreateVariable<T>(this Blackboard bb, string path)
        {
            var names = Split(ref bb, path);
            for (int i = 0; i < names.Length - 1; ++i)
            {
                bb = bb.GetOrCreateBlackboard(names[i]);
            }
            var last = names[names.Length - 1];
            var variable = bb.GetVariable(last);
            return variable != null ? variable as Variable<T> : (Variable<T>)bb.AddVariable(last, typeof(T));
        }

        /// <summary>
        /// Stores the dictionary as a child blackboard with a variable per key.
        /// </summary>
        public static Blackboard SetOrCreateDict<T>(Blackboard bb, string name, Dictionary<string, T> dict)
        {
            var dictBB = bb.GetOrCreateBlackboard(name);
            foreach (var pair in dict ?? new Dictionary<string, T>())
            {
                SetOrCreateValue(dictBB, pair.Key, pair.Value);
            }
            return dictBB;
        }

        /// <summary>
        /// Stores the dictionary as a child blackboard holding a blackboard per key, each filled by
        /// the serializer.
        /// </summary>
        public static Blackboard SetOrCreateDict<T>(Blackboard bb, string name, Dictionary<string, T> dict, Action<Blackboard, T> serializer)
        {
            var dictBB = bb.GetOrCreateBlackboard(name);
            foreach (var pair in dict ?? new Dictionary<string, T>())
            {
                serializer(dictBB.GetOrCreateBlackboard(pair.Key), pair.Value);
            }
            return dictBB;
        }

        /// <summary>
        /// Stores the list as a List&lt;Blackboard&gt; with one blackboard per element, filled by the
        /// serializer. The list instance and its blackboards are reused, so readers holding the list
        /// see the new content.
        /// </summary>
        public static List<Blackboard> SetOrCreateList<T>(Blackboard bb, string name, List<T> list, Action<Blackboard, T> serializer)
        {
            var bbList = bb.GetOrCreateBlackboardList(name);
            var count = list == null ? 0 : list.Count;
            for (int i = 0; i < count; ++i)
            {
                if (i == bbList.Count)
                {
                    var go = new GameObject(name + i);
                    go.transform.SetParent(bb.transform, false);
                    bbList.Add(go.AddComponent<Blackboard>());
                }
                serializer(bbList[i], list[i]);
            }
            for (int i = bbList.Count - 1; i >= count; --i)
            {
                UnityEngine.Object.Destroy(bbList[i].gameObject);
                bbList.RemoveAt(i);
            }
            return bbList;
        }

        public static List<Blackboard> GetOrCreateBlackboardList(this Blackboard bb, string name)
        {
            var variable = bb.GetVariable<List<Blackboard>>(name);
            if (variable == null || variable.value == null)
            {
                variable = SetOrCreateValue(bb, name, new List<Blackboard>());
            }
            return variable.value;
        }

        public static void AddToBlackboardList(this Blackboard bb, string name, Blackboard element)
        {
            bb.GetOrCreateBlackboardList(name).Add(element);
        }

        /// <summary>
        /// The variable at the path, or null when a blackboard on the way or the variable is
        /// missing or of another type.
        /// </summary>
        public static Variable<T> FindVariable<T>(Blackboard bb, string path)
        {
            return FindVariable(bb, path) as Variable<T>;
        }

        public static Variable<T> FindVariable<T>(string path)
        {
            return FindVariable<T>(null, path);
        }

        public static Variable FindVariable(Blackboard bb, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            var names = Split(ref bb, path);
            for (int i = 0; i < names.Length - 1; ++i)
            {
                var child = bb.GetVariable<Blackboard>(names[i]);
                if (child == null || child.value == null)
                {
                    return null;
                }
                bb = child.value;
            }
            return bb.GetVariable(names[names.Length - 1]);
        }

        public static object FindValue(Blackboard bb, string path)
        {
            var variable = FindVariable(bb, path);
            return variable == null ? null : variable.value;
        }

        public static Blackboard GetBlackboard(string path)
        {
            var variable = FindVariable<Blackboard>(null, path);
            return variable == null ? null : variable.value;
        }

        /// <summary>
        /// Copies every variable of one blackboard into another, replacing same-named ones.
        /// </summary>
        public static void CopyTo(Blackboard from, Blackboard to)
        {
            foreach (var variable in from.variables.Values)
            {
                var target = to.GetVariable(variable.name, variable.varType);
                if (target == null || target.varType != variable.varType)
                {
                    target = to.AddVariable(variable.name, variable.varType);
                }
                target.value = variable.value;
            }
        }

        public static void ClearBlackboard(this Blackboard bb)
        {
            bb.variables.Clear();
        }

        private static string[] Split(ref Blackboard bb, string path)
        {
            if (path.StartsWith("/"))
            {
                bb = MainBlackboard.Get();
                path = path.Substring(1);
            }
            else if (path.StartsWith("./"))
            {
                bb = ContentBlackboard.Get();
                path = path.Substring(2);
            }
            else if (bb == null)
            {
                bb = MainBlackboard.Get();
            }
            return path.Split('/');
        }
    }
}
