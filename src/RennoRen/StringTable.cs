using System;
using System.Collections.Generic;
using NodeCanvas.Framework;
using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// The string tables, a blackboard each, filled by UpdateStringTable from bundle assets.
    /// </summary>
    public static class StringTable
    {
        public enum StringTableType
        {
            Content,
        }

        private static Dictionary<StringTableType, Blackboard> tables = new Dictionary<StringTableType, Blackboard>();

        public static Blackboard Get(StringTableType type)
        {
            Blackboard table;
            if (!tables.TryGetValue(type, out table) || table == null)
            {
                table = new GameObject("StringTable " + type).AddComponent<Blackboard>();
                tables[type] = table;
            }
            return table;
        }

        public static Blackboard Content()
        {
            return Get(StringTableType.Content);
        }
    }

    /// <summary>
    /// A string table asset: text by key.
    /// </summary>
    public class StringTableObject : ScriptableObject
    {
        public Dictionary<string, string> stringTable = new Dictionary<string, string>();
    }

    public static class StringTableUtils
    {
        public static string GetString(StringTable.StringTableType type, string key, object arg1, object arg2, object arg3, out bool error)
        {
            return Format(type, key, out error, arg1, arg2, arg3);
        }

        public static string GetString(StringTable.StringTableType type, string key, object arg1, object arg2, object arg3, object arg4, out bool error)
        {
            return Format(type, key, out error, arg1, arg2, arg3, arg4);
        }

        public static string GetString(StringTable.StringTableType type, string key, object arg1, object arg2, object arg3, object arg4, object arg5, out bool error)
        {
            return Format(type, key, out error, arg1, arg2, arg3, arg4, arg5);
        }

        public static string GetString(StringTable.StringTableType type, string key, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, out bool error)
        {
            return Format(type, key, out error, arg1, arg2, arg3, arg4, arg5, arg6);
        }

        /// <summary>
        /// Formats the table entry with the arguments. error is true, and the key or the unformatted
        /// entry is returned, when the key is missing or the entry is not a valid format.
        /// </summary>
        private static string Format(StringTable.StringTableType type, string key, out bool error, params object[] args)
        {
            var entry = key == null ? null : StringTable.Get(type).GetVariable<string>(key);
            if (entry == null)
            {
                error = true;
                return key;
            }
            try
            {
                error = false;
                return string.Format(entry.value, args);
            }
            catch (FormatException)
            {
                error = true;
                return entry.value;
            }
        }
    }
}
