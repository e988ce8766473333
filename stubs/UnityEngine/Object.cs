// Stand-in for the Unity engine: objects, game objects, components, behaviours and messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public class YieldInstruction
    {
    }

    // Resumes the coroutine once that many seconds of scaled time have passed.
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Resumes the coroutine at the end of the frame, after OnGUI.
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // Returned by StartCoroutine; yielding it waits until that coroutine ends.
    public sealed class Coroutine : YieldInstruction
    {
        internal Host.Routine routine;
    }

    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // Unity's null: a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null);
            bool bNull = ReferenceEquals(b, null);
            if (aNull && bNull)
            {
                return true;
            }
            if (bNull)
            {
                return a.destroyed;
            }
            if (aNull)
            {
                return b.destroyed;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return IsAlive(o);
        }

        internal static bool IsAlive(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return this == (Object)other;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, true, position, rotation);
        }

        public static void Destroy(Object obj)
        {
            Host.Destroy(obj, 0);
        }

        public static void Destroy(Object obj, float t)
        {
            Host.Destroy(obj, t);
        }

        // Active objects of the running scene only, as in Unity 3.
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Host.SceneObjects())
            {
                if (!go.active)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                }
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
            }
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }

        internal Object ShallowCopy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public sealed class GameObject : Object
    {
        private string goName;
        private bool activeSelf = true;
        private readonly Transform transformRef;
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;

        /// <summary>
        /// Any string is accepted, unlike Unity, which reports an error for a tag not defined in
        /// the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is accepted, unlike Unity, which reports an error for a layer outside 0 to 31.
        /// </summary>
        public int layer { get; set; }

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            goName = name;
            transformRef = new Transform();
            transformRef.go = this;
            components.Add(transformRef);
            Host.Register(this);
        }

        public override string name
        {
            get { return goName; }
            set { goName = value; }
        }

        public Transform transform { get { return transformRef; } }
        public GameObject gameObject { get { return this; } }

        // Unity 3: the object's own flag; it is not inherited from the parent.
        public bool active
        {
            get { return activeSelf; }
            set
            {
                if (activeSelf == value)
                {
                    return;
                }
                activeSelf = value;
                Host.ActiveChanged(this);
            }
        }

        internal void SetActiveRaw(bool value)
        {
            activeSelf = value;
        }

        // A prefab (see Host.MakePrefab) and everything under it stays out of the running scene.
        internal bool InScene
        {
            get
            {
                for (Transform t = transformRef; t != null; t = t.parent)
                {
                    if (t.go.isPrefab)
                    {
                        return false;
                    }
                }
                return !destroyed;
            }
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transformRef)
            {
                child.gameObject.SetActiveRecursively(state);
            }
        }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public ConstantForce constantForce { get { return GetComponent<ConstantForce>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            Host.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return GetComponentsInChildren<T>(false);
        }

        // Depth first, this object first; without includeInactive only objects whose own flag is on.
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> found = new List<T>();
            CollectInChildren(found, includeInactive);
            return found.ToArray();
        }

        private void CollectInChildren<T>(List<T> found, bool includeInactive) where T : Component
        {
            if (includeInactive || activeSelf)
            {
                foreach (Component c in components)
                {
                    if (c is T t)
                    {
                        found.Add(t);
                    }
                }
            }
            foreach (Transform child in transformRef)
            {
                child.go.CollectInChildren(found, includeInactive);
            }
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, null) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            if (!Broadcast(methodName, null) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
            }
        }

        private bool Broadcast(string methodName, object value)
        {
            bool received = Messages.Send(this, methodName, value);
            foreach (Transform child in transformRef)
            {
                received |= child.go.Broadcast(methodName, value);
            }
            return received;
        }

        // Active objects of the running scene only.
        public static GameObject Find(string name)
        {
            // Compares the whole name only, so a path such as "Parent/Child" is not walked through
            // the hierarchy as in Unity; it finds only an object whose own name contains that
            // slash.
            foreach (GameObject go in Host.SceneObjects())
            {
                if (go.active && go.name == name)
                {
                    return go;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public string tag
        {
            get { return go.tag; }
            set { go.tag = value; }
        }

        // Unity 3: the game object's own active flag.
        public bool active
        {
            get { return go.active; }
            set { go.active = value; }
        }

        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public Renderer renderer { get { return go.renderer; } }
        public Collider collider { get { return go.collider; } }
        public Animation animation { get { return go.animation; } }
        public Light light { get { return go.light; } }
        public Camera camera { get { return go.camera; } }
        public AudioSource audio { get { return go.audio; } }
        public ConstantForce constantForce { get { return go.constantForce; } }
        public GUIText guiText { get { return go.guiText; } }

        public T GetComponent<T>() where T : Component
        {
            return go.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return go.GetComponent(type);
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return go.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return go.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            return go.GetComponentsInChildren<T>(includeInactive);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            go.SendMessage(methodName, options);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            go.BroadcastMessage(methodName, options);
        }

        // Fixes the engine state of a copy made by Instantiate.
        internal virtual void OnCloned()
        {
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag: setting it calls neither OnEnable nor OnDisable, unlike Unity, which calls
        /// them when the value changes.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal override void OnCloned()
        {
            awoken = false;
            started = false;
        }

        public void Invoke(string methodName, float time)
        {
            Host.AddInvoke(this, methodName, time);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Host.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo method = Messages.Find(GetType(), methodName, value != null);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)method.Invoke(this, Messages.Arguments(method, value));
            return Host.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            Host.StopCoroutines(this, methodName);
        }
    }

    // Calls script methods by name, as SendMessage and the engine's own messages do.
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string, bool), MethodInfo> cache = new Dictionary<(Type, string, bool), MethodInfo>();

        // A method of that name with one parameter is preferred when a value is given, else one
        // with none; both are accepted either way.
        internal static MethodInfo Find(Type type, string name, bool hasValue)
        {
            (Type, string, bool) key = (type, name, hasValue);
            MethodInfo found;
            if (cache.TryGetValue(key, out found))
            {
                return found;
            }
            MethodInfo none = null;
            MethodInfo one = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name)
                    {
                        continue;
                    }
                    int count = m.GetParameters().Length;
                    if (count == 0 && none == null)
                    {
                        none = m;
                    }
                    else if (count == 1 && one == null)
                    {
                        one = m;
                    }
                }
            }
            found = hasValue ? (one ?? none) : (none ?? one);
            cache[key] = found;
            return found;
        }

        internal static object[] Arguments(MethodInfo method, object value)
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (parameters.Length == 0)
            {
                return null;
            }
            Type type = parameters[0].ParameterType;
            if (value == null && type.IsValueType)
            {
                value = Activator.CreateInstance(type);
            }
            return new object[] { value };
        }

        // Sends to every MonoBehaviour of an active object; true if one had the method.
        internal static bool Send(GameObject go, string methodName, object value)
        {
            if (!Object.IsAlive(go) || !go.active)
            {
                return false;
            }
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (!Object.IsAlive(b))
                {
                    continue;
                }
                MethodInfo method = Find(b.GetType(), methodName, value != null);
                if (method != null)
                {
                    received = true;
                    Call(b, method, value);
                }
            }
            return received;
        }

        // Calls a script method as the engine does: an exception is logged and the game goes on;
        // a method returning IEnumerator runs as a coroutine.
        internal static void Call(MonoBehaviour b, MethodInfo method, object value)
        {
            try
            {
                object result = method.Invoke(b, Arguments(method, value));
                if (result is IEnumerator routine)
                {
                    Host.StartCoroutine(b, routine, null);
                }
            }
            catch (TargetInvocationException e)
            {
                Host.Report(e.InnerException ?? e, b.GetType().Name + "." + method.Name);
            }
            catch (ArgumentException e)
            {
                Host.Report(e, b.GetType().Name + "." + method.Name);
            }
        }
    }

    // Instantiate: copies a game object tree with its components.
    internal static class Cloner
    {
        internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (ReferenceEquals(original, null))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object asset = original.ShallowCopy();
                asset.name = original.name + "(Clone)";
                return asset;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = place ? position : source.transform.position;
            copy.transform.localRotation = place ? rotation : source.transform.rotation;
            foreach (Object o in map.Values)
            {
                if (o is MonoBehaviour b)
                {
                    Remap(b, map);
                }
            }
            Host.Instantiated(copy);
            return map[original];
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActiveRaw(source.active);
            map[source] = copy;
            map[source.transform] = copy.transform;
            Transform t = copy.transform;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            if (parent != null)
            {
                t.SetParentRaw(parent);
            }
            foreach (Component c in source.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component cc = (Component)c.ShallowCopy();
                cc.go = copy;
                cc.OnCloned();
                copy.components.Add(cc);
                map[c] = cc;
                Host.Registered(cc);
            }
            foreach (Transform child in source.transform)
            {
                CopyTree(child.gameObject, t, map);
            }
            return copy;
        }

        // References into the copied tree point at the copies; lists and arrays are copied; events
        // are not carried over (Unity does not serialize them).
        private static void Remap(MonoBehaviour b, Dictionary<Object, Object> map)
        {
            // The shallow copy has already carried over every instance field, private and
            // unserialized ones too. Reference fields other than those handled here, such as
            // dictionaries or plain class objects, stay shared with the original. Unity's
            // Instantiate copies only serialized fields and gives nested serializable objects
            // their own copies.
            for (Type type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(b);
                    if (value == null)
                    {
                        continue;
                    }
                    if (value is Delegate)
                    {
                        f.SetValue(b, null);
                    }
                    else if (value is Object o)
                    {
                        f.SetValue(b, Mapped(o, map));
                    }
                    else if (value is Array array)
                    {
                        Array copy = (Array)array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                        {
                            if (copy.GetValue(i) is Object e)
                            {
                                copy.SetValue(Mapped(e, map), i);
                            }
                        }
                        f.SetValue(b, copy);
                    }
                    else if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
                    {
                        IList copy = (IList)Activator.CreateInstance(value.GetType());
                        foreach (object e in list)
                        {
                            copy.Add(e is Object eo ? Mapped(eo, map) : e);
                        }
                        f.SetValue(b, copy);
                    }
                }
            }
        }

        private static Object Mapped(Object o, Dictionary<Object, Object> map)
        {
            Object copy;
            return map.TryGetValue(o, out copy) ? copy : o;
        }
    }
}
