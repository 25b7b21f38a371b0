// Stand-in for UnityEngine (Unity engine): the Object / GameObject / Component model and the script messages.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        private static int lastId;
        /// <summary>
        /// Unity hands out such ids through GetInstanceID and bases GetHashCode on them; this stub
        /// offers no GetInstanceID and hashes by reference.
        /// </summary>
        internal readonly int id = ++lastId;
        internal bool destroyed;
        private string objectName = "";

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        // Unity's "fake null": a destroyed object equals null and is false.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
        public override string ToString() => destroyed ? "null" : name + " (" + GetType().FullName + ")";

        // Destroyed at the end of the current frame (the next one if no frame is running).
        public static void Destroy(Object obj) => PlayerLoop.ScheduleDestroy(obj);
        public static void DestroyImmediate(Object obj) => Scene.DestroyNow(obj);

        /// <summary>
        /// Only the single-argument form exists; Unity's overloads that take a position, rotation
        /// or parent are missing from this stub.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Instantiate(original, null);

        // Components of the given type on objects active in the hierarchy, in creation order.
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            // Only components are searched, so asking for GameObject finds nothing here, while
            // Unity's FindObjectsOfType also returns such objects.
            foreach (var c in Scene.components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed && c.gameObject.activeInHierarchy)
                {
                    found.Add(c);
                }
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformComponent;
        internal bool activeSelfFlag = true;
        internal bool destroying;
        /// <summary>
        /// Unity's layer setter accepts only 0 to 31, and its tag setter accepts only tags defined
        /// in the project; these plain fields take any value.
        /// </summary>
        public int layer;
        public string tag = "Untagged";

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            if (components != null)
            {
                foreach (var type in components)
                {
                    AddComponent(type);
                }
            }
        }

        internal GameObject(string name, bool rectTransform)
        {
            this.name = name;
            Scene.objects.Add(this);
            Scene.Attach(this, rectTransform ? new RectTransform() : new Transform());
        }

        public Transform transform => transformComponent;
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfFlag;

        public bool activeInHierarchy
        {
            get
            {
                for (var t = transformComponent; t != null; t = t.parentTransform)
                {
                    if (!t.gameObject.activeSelfFlag)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        // Scripts see the object as live: active in the hierarchy and not being destroyed.
        internal bool LiveForScripts => !destroyed && !destroying && activeInHierarchy;

        public void SetActive(bool value)
        {
            if (destroyed || activeSelfFlag == value)
            {
                return;
            }
            activeSelfFlag = value;
            Scene.SyncSubtree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (destroyed)
            {
                return null;
            }
            if (type == typeof(Transform))
            {
                return transformComponent;
            }
            if (type == typeof(RectTransform))
            {
                return transformComponent as RectTransform ?? Transform.ReplaceWithRect(this);
            }
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (var required in require.types)
                {
                    if (required != null && GetComponent(required) == null)
                    {
                        AddComponent(required);
                    }
                }
            }
            // No check is made for DisallowMultipleComponent: Unity refuses to add a second
            // component of such a type, while this stub adds it.
            var component = (Component)Activator.CreateInstance(type, true);
            Scene.Attach(this, component);
            Serializer.FillEmpty(component);
            if (component is Behaviour behaviour)
            {
                behaviour.SyncState();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T found && !c.destroyed)
                {
                    return found;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (var c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        // This object and its descendants, depth first; inactive ones only when asked for.
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            foreach (var go in Scene.Subtree(this))
            {
                if (includeInactive || go.activeInHierarchy)
                {
                    found.AddRange(go.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            var found = GetComponentsInChildren<T>(false);
            return found.Length > 0 ? found[0] : default(T);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner?.transformComponent;

        public override string name
        {
            get => owner != null ? owner.name : base.name;
            set
            {
                if (owner != null)
                {
                    owner.name = value;
                }
            }
        }

        public T GetComponent<T>() => owner.GetComponent<T>();
        public Component GetComponent(Type type) => owner.GetComponent(type);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => owner.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledFlag = true;
        internal bool awakened;
        internal bool enabledState;
        internal bool started;
        internal bool destroying;

        public bool enabled
        {
            get => enabledFlag;
            set
            {
                if (enabledFlag == value)
                {
                    return;
                }
                enabledFlag = value;
                SyncState();
            }
        }

        public bool isActiveAndEnabled => enabledState && !destroyed;

        // Brings the script in line with its object: Awake the first time the object is live,
        // then OnEnable / OnDisable whenever "live and enabled" changes.
        internal void SyncState()
        {
            if (destroyed || owner == null)
            {
                return;
            }
            bool live = !destroying && owner.LiveForScripts;
            if (!awakened && live)
            {
                awakened = true;
                Messages.Send(this, "Awake");
                live = !destroying && owner.LiveForScripts;
            }
            if (!live && this is MonoBehaviour mono)
            {
                mono.StopAllCoroutines();
            }
            bool shouldBeEnabled = live && enabledFlag && awakened;
            if (shouldBeEnabled == enabledState)
            {
                return;
            }
            enabledState = shouldBeEnabled;
            OnStateChanged();
            Messages.Send(this, shouldBeEnabled ? "OnEnable" : "OnDisable");
        }

        // Built-in components react here (an AudioSource stops when disabled).
        internal virtual void OnStateChanged()
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) => Coroutine.Start(this, routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            // Only methods with no parameters are looked up, and Unity's overload that passes one
            // argument to the method is missing.
            var method = Messages.Find(GetType(), methodName, 0);
            if (method == null || !typeof(System.Collections.IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Coroutine.Start(this, (System.Collections.IEnumerator)method.Invoke(this, null), methodName);
        }

        /// <summary>
        /// Unity also has StopCoroutine overloads that take the Coroutine or the IEnumerator; in
        /// this stub a coroutine can only be stopped by method name or together with all the
        /// others.
        /// </summary>
        public void StopCoroutine(string methodName)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.methodName == methodName)
                {
                    co.Stop();
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                co.Stop();
            }
        }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Unity's public CreateInstance runs Awake and OnEnable before returning; this internal
        /// Create sends neither, and Loaded must be called to send them.
        /// </summary>
        internal static ScriptableObject Create(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Serializer.FillEmpty(so);
            return so;
        }

        internal static void Loaded(ScriptableObject so)
        {
            Messages.Send(so, "Awake");
            Messages.Send(so, "OnEnable");
        }
    }

    // Every live GameObject and component, in creation order.
    internal static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Collider2D> colliders = new List<Collider2D>();
        internal static readonly List<Rigidbody2D> rigidbodies = new List<Rigidbody2D>();

        internal static void Attach(GameObject go, Component c)
        {
            c.owner = go;
            go.components.Add(c);
            components.Add(c);
            if (c is Transform t)
            {
                go.transformComponent = t;
            }
            else if (c is MonoBehaviour mb)
            {
                behaviours.Add(mb);
            }
            else if (c is Collider2D col)
            {
                colliders.Add(col);
            }
            else if (c is Rigidbody2D rb)
            {
                rigidbodies.Add(rb);
            }
        }

        private static void Forget(Component c)
        {
            c.destroyed = true;
            components.Remove(c);
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
            }
            else if (c is Collider2D col)
            {
                colliders.Remove(col);
            }
            else if (c is Rigidbody2D rb)
            {
                rigidbodies.Remove(rb);
            }
        }

        internal static void ReplaceComponent(Component old, Component replacement)
        {
            components[components.IndexOf(old)] = replacement;
            old.destroyed = true;
        }

        // The object and its descendants, parents before children, siblings in order.
        internal static List<GameObject> Subtree(GameObject root)
        {
            var list = new List<GameObject>();
            Collect(root.transformComponent, list);
            return list;
        }

        private static void Collect(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            foreach (var child in t.children)
            {
                Collect(child, list);
            }
        }

        internal static void SyncSubtree(GameObject root)
        {
            foreach (var go in Subtree(root))
            {
                foreach (var c in go.components.ToArray())
                {
                    if (c is Behaviour b)
                    {
                        b.SyncState();
                    }
                }
            }
        }

        internal static void ChildrenChanged(Transform parent)
        {
            if (parent == null || parent.destroyed)
            {
                return;
            }
            foreach (var c in parent.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.enabledState)
                {
                    Messages.Send(mb, "OnTransformChildrenChanged");
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj))
            {
                return;
            }
            if (obj is GameObject go)
            {
                DestroyGameObject(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
            }
            else
            {
                if (obj is ScriptableObject so)
                {
                    Messages.Send(so, "OnDisable");
                    Messages.Send(so, "OnDestroy");
                }
                obj.destroyed = true;
            }
        }

        private static void DestroyGameObject(GameObject root)
        {
            if (root.destroying)
            {
                return;
            }
            var all = Subtree(root);
            foreach (var go in all)
            {
                go.destroying = true;
            }
            foreach (var go in all)
            {
                foreach (var c in go.components.ToArray())
                {
                    if (c is Behaviour b)
                    {
                        b.SyncState();
                    }
                }
            }
            foreach (var go in all)
            {
                foreach (var c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && mb.awakened)
                    {
                        Messages.Send(mb, "OnDestroy");
                    }
                }
            }
            var parent = root.transformComponent.parentTransform;
            if (parent != null)
            {
                parent.children.Remove(root.transformComponent);
                root.transformComponent.parentTransform = null;
                ChildrenChanged(parent);
            }
            foreach (var go in all)
            {
                foreach (var c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb)
                    {
                        mb.StopAllCoroutines();
                    }
                    Forget(c);
                }
                objects.Remove(go);
                go.destroyed = true;
            }
        }

        private static void DestroyComponent(Component c)
        {
            if (c is Behaviour b)
            {
                if (b.destroying)
                {
                    return;
                }
                b.destroying = true;
                b.SyncState();
                if (b is MonoBehaviour mb)
                {
                    if (mb.awakened)
                    {
                        Messages.Send(mb, "OnDestroy");
                    }
                    mb.StopAllCoroutines();
                }
            }
            c.owner.components.Remove(c);
            Forget(c);
        }

        // PlayerLoop.Reset: every object goes at once (objects made by OnDisable / OnDestroy too).
        internal static void Clear()
        {
            for (int round = 0; round < 10; round++)
            {
                var roots = objects.FindAll(go => !go.destroyed && go.transformComponent.parentTransform == null);
                if (roots.Count == 0)
                {
                    break;
                }
                foreach (var go in roots)
                {
                    DestroyGameObject(go);
                }
            }
            foreach (var c in components)
            {
                c.destroyed = true;
            }
            foreach (var go in objects)
            {
                go.destroyed = true;
            }
            objects.Clear();
            components.Clear();
            behaviours.Clear();
            colliders.Clear();
            rigidbodies.Clear();
        }
    }

    // Script messages are found by name on the script's class or its base classes, private ones
    // included; the most-derived declaration wins. Engine base classes are not searched.
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo Find(Type type, string name, int maxParameters)
        {
            var key = (type, name, maxParameters);
            if (cache.TryGetValue(key, out var found))
            {
                return found;
            }
            for (var t = type; t != null && !IsEngineBase(t); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= maxParameters)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            cache[key] = found;
            return found;
        }

        private static bool IsEngineBase(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component)
                || t == typeof(ScriptableObject) || t == typeof(Object) || t == typeof(object);
        }

        internal static bool Has(Object target, string name) => Find(target.GetType(), name, 0) != null;

        // Like Unity, an exception thrown by a message is logged and the caller goes on.
        internal static object Send(Object target, string name)
        {
            if (!(target is MonoBehaviour) && !(target is ScriptableObject))
            {
                return null;
            }
            var m = Find(target.GetType(), name, 0);
            return m == null ? null : Invoke(m, target, null);
        }

        internal static void Send(Object target, string name, object argument)
        {
            var m = Find(target.GetType(), name, 1);
            if (m != null)
            {
                Invoke(m, target, m.GetParameters().Length == 1 ? new[] { argument } : null);
            }
        }

        private static object Invoke(MethodInfo m, Object target, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }
    }
}
