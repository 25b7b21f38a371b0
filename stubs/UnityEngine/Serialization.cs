// Stand-in for UnityEngine (Unity engine): the serializer's rules as Instantiate and JsonUtility use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using UnityEngine.Events;

namespace UnityEngine
{
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    internal static class Serializer
    {
        private const int MaxDepth = 10;
        private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Instance fields Unity serializes: public or [SerializeField], not readonly, not
        // [NonSerialized], of a serializable type; base classes' fields included.
        internal static FieldInfo[] Fields(Type type)
        {
            if (fieldCache.TryGetValue(type, out var fields))
            {
                return fields;
            }
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (IsSerializedField(f) && IsSerializableType(f.FieldType))
                    {
                        list.Add(f);
                    }
                }
            }
            fields = list.ToArray();
            fieldCache[type] = fields;
            return fields;
        }

        internal static bool IsSerializedField(FieldInfo f)
        {
            return !f.IsStatic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)
                && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));
        }

        internal static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string))
            {
                return true;
            }
            if (typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && IsElementType(t.GetElementType());
            }
            if (IsList(t))
            {
                return IsElementType(t.GetGenericArguments()[0]);
            }
            if (t.IsValueType && t.Namespace == "UnityEngine")
            {
                return true;
            }
            return IsSerializableClass(t);
        }

        private static bool IsElementType(Type t) => !t.IsArray && !IsList(t) && IsSerializableType(t);

        internal static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        // A [Serializable] class or struct of the project's own (system types such as Dictionary
        // are marked [Serializable] too, but Unity does not serialize them).
        private static bool IsSerializableClass(Type t)
        {
            if (t.IsInterface || t.IsPointer || typeof(Delegate).IsAssignableFrom(t) || typeof(IDictionary).IsAssignableFrom(t))
            {
                return false;
            }
            if (t.Namespace != null && (t.Namespace == "System" || t.Namespace.StartsWith("System.")))
            {
                return false;
            }
            return t.IsDefined(typeof(SerializableAttribute), false);
        }

        // What a freshly deserialized object has: no null UnityEvent, List<> or array field.
        internal static void FillEmpty(object target)
        {
            // Only UnityEvents, lists and arrays are filled here, so a null string field and a
            // null field of a [Serializable] class stay null, unlike Unity, whose serializer gives
            // them an empty string and a new instance.
            foreach (var f in Fields(target.GetType()))
            {
                if (f.GetValue(target) != null)
                {
                    continue;
                }
                var t = f.FieldType;
                if (typeof(UnityEventBase).IsAssignableFrom(t) && !t.IsAbstract)
                {
                    f.SetValue(target, Activator.CreateInstance(t, true));
                }
                else if (IsList(t))
                {
                    f.SetValue(target, Activator.CreateInstance(t));
                }
                else if (t.IsArray)
                {
                    f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                }
            }
        }

        // Copies the serialized fields of source into target. References to objects in map are
        // pointed at their copies.
        internal static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            (source as ISerializationCallbackReceiver)?.OnBeforeSerialize();
            foreach (var f in Fields(source.GetType()))
            {
                f.SetValue(target, CopyValue(f.GetValue(source), map, depth));
            }
            FillEmpty(target);
            (target as ISerializationCallbackReceiver)?.OnAfterDeserialize();
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null)
            {
                return null;
            }
            if (value is Object unityObject)
            {
                return map != null && map.TryGetValue(unityObject, out var copy) ? copy : unityObject;
            }
            if (value is UnityEventBase unityEvent)
            {
                return unityEvent.CloneFor(map);
            }
            var t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || value is string || (t.IsValueType && t.Namespace == "UnityEngine"))
            {
                return value;
            }
            if (t.IsArray)
            {
                var source = (Array)value;
                var array = Array.CreateInstance(t.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    array.SetValue(CopyValue(source.GetValue(i), map, depth + 1), i);
                }
                return array;
            }
            if (IsList(t))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (var item in (IList)value)
                {
                    list.Add(CopyValue(item, map, depth + 1));
                }
                return list;
            }
            if (depth >= MaxDepth || !IsSerializableClass(t))
            {
                return null;
            }
            var result = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : RuntimeHelpers.GetUninitializedObject(t);
            CopyFields(value, result, map, depth + 1);
            return result;
        }
    }

    // Instantiate: each object and component of the hierarchy is made anew (field initializers
    // run, no message yet), the serialized state is copied over, then Awake / OnEnable run if the
    // copy is active.
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            if (original is ScriptableObject asset)
            {
                var so = ScriptableObject.Create(asset.GetType());
                Serializer.CopyFields(asset, so, null, 0);
                so.name = asset.name + "(Clone)";
                ScriptableObject.Loaded(so);
                return so;
            }
            // Any other Object, such as a Material, fails this cast with an InvalidCastException
            // in this stub, while Unity's Instantiate copies such objects too.
            var sourceRoot = original is Component component ? component.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            foreach (var source in Scene.Subtree(sourceRoot))
            {
                var st = source.transformComponent;
                var copy = new GameObject(source.name, st is RectTransform);
                copy.layer = source.layer;
                copy.tag = source.tag;
                copy.activeSelfFlag = source.activeSelfFlag;
                var ct = copy.transformComponent;
                ct.localPositionValue = st.localPositionValue;
                ct.localRotationValue = st.localRotationValue;
                ct.localScaleValue = st.localScaleValue;
                if (st is RectTransform sr)
                {
                    ((RectTransform)ct).sizeDeltaValue = sr.sizeDeltaValue;
                }
                map[source] = copy;
                map[st] = ct;
                if (source != sourceRoot)
                {
                    var copyParent = (Transform)map[st.parentTransform];
                    ct.parentTransform = copyParent;
                    copyParent.children.Add(ct);
                }
                foreach (var c in source.components)
                {
                    if (c is Transform || c.destroyed)
                    {
                        continue;
                    }
                    var made = (Component)Activator.CreateInstance(c.GetType(), true);
                    Scene.Attach(copy, made);
                    if (c is Behaviour b)
                    {
                        ((Behaviour)made).enabledFlag = b.enabledFlag;
                    }
                    map[c] = made;
                    pairs.Add(new KeyValuePair<Component, Component>(c, made));
                }
            }
            foreach (var pair in pairs)
            {
                Serializer.CopyFields(pair.Key, pair.Value, map, 0);
            }
            var root = (GameObject)map[sourceRoot];
            root.name = sourceRoot.name + "(Clone)";
            var rootTransform = root.transformComponent;
            if (parent != null)
            {
                rootTransform.parentTransform = parent;
                parent.children.Add(rootTransform);
                Scene.ChildrenChanged(parent);
            }
            else
            {
                rootTransform.localPositionValue = sourceRoot.transformComponent.position;
                rootTransform.localRotationValue = sourceRoot.transformComponent.rotation;
            }
            Scene.SyncSubtree(root);
            return original is Component ? map[original] : root;
        }
    }

    // JsonUtility over Newtonsoft.Json: the fields Unity would write (public or [SerializeField]),
    // no properties, no UnityEngine.Object references.
    public static class JsonUtility
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ContractResolver = new FieldResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
        };

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            if (typeof(Object).IsAssignableFrom(type))
            {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            // Newtonsoft also reads a top-level JSON array or bare value here, while Unity's
            // JsonUtility throws unless the JSON is an object.
            var result = JsonConvert.DeserializeObject(json, type, settings);
            (result as ISerializationCallbackReceiver)?.OnAfterDeserialize();
            return result;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonConvert.PopulateObject(json, objectToOverwrite, settings);
            (objectToOverwrite as ISerializationCallbackReceiver)?.OnAfterDeserialize();
        }

        // An asset read from a .json file: a new ScriptableObject of the type, filled, named.
        internal static ScriptableObject LoadAsset(Type type, string json, string name)
        {
            var so = ScriptableObject.Create(type);
            FromJsonOverwrite(json, so);
            so.name = name;
            ScriptableObject.Loaded(so);
            return so;
        }

        private sealed class FieldResolver : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                for (var t = objectType; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        // Only IsSerializedField is checked, not IsSerializableType, so a
                        // Dictionary field or a field of a class without [Serializable] is still
                        // written and read here, unlike Unity's JsonUtility, which skips them.
                        if (Serializer.IsSerializedField(f) && !IsReferenceToObject(f.FieldType))
                        {
                            members.Add(f);
                        }
                    }
                }
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                return property;
            }

            private static bool IsReferenceToObject(Type t)
            {
                if (t.IsArray)
                {
                    t = t.GetElementType();
                }
                else if (Serializer.IsList(t))
                {
                    t = t.GetGenericArguments()[0];
                }
                return typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t);
            }
        }
    }
}
