// Stand-in of the Unity engine: GameObject and Component. A GameObject holds its components (the
// Transform first); AddComponent runs Awake (and OnEnable) at once when the object is active,
// as Unity does; activation changes run Awake/OnEnable/OnDisable down the hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        internal bool isAsset; // made by Resources.assetLoader: a prefab, not in the scene
        bool selfActive = true;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }
        GameObject(string name, bool withTransform)
        {
            this.name = name;
            if (withTransform) Attach(new Transform());
            isAsset = Engine.loadingAssets > 0;
            if (!isAsset) Engine.gameObjects.Add(this);
        }

        /// <summary>
        /// Any string is kept as the tag in this stub; Unity throws when the tag is not defined in
        /// the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any int is kept as the layer here; Unity accepts only layers 0 to 31 and logs an error
        /// for others.
        /// </summary>
        public int layer { get; set; }
        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        public bool activeSelf => selfActive;
        public bool activeInHierarchy => selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active { get => activeInHierarchy; set => SetActive(value); }
        public bool CompareTag(string t) => tag == t;

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            bool was = activeInHierarchy;
            selfActive = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
        }
        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in transform) t.gameObject.SetActiveRecursively(state);
            SetActive(state);
        }

        // ---- components ----
        void Attach(Component c) { c.go = this; components.Add(c); }
        internal int IndexOf(Component c) => components.IndexOf(c);
        internal Component GetComponentAt(int i) => components[i];

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(string className) => AddComponent(Engine.FindType(className));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (activeInHierarchy) Engine.Activate(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (c && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (c && Engine.IsNamed(c.GetType(), type)) return c;
            return null;
        }
        public Component[] GetComponents(Type type) => Collect<Component>(type, false, false, false).ToArray();
        public T[] GetComponents<T>() => Collect<T>(typeof(T), false, false, false).ToArray();
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(Collect<T>(typeof(T), false, false, false)); }

        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> l = Collect<Component>(type, true, false, includeInactive);
            return l.Count > 0 ? l[0] : null;
        }
        public T GetComponentInChildren<T>() => (T)(object)GetComponentInChildren(typeof(T), false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component[] GetComponentsInChildren(Type type) => Collect<Component>(type, true, false, false).ToArray();
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) => Collect<Component>(type, true, false, includeInactive).ToArray();
        public T[] GetComponentsInChildren<T>() => Collect<T>(typeof(T), true, false, false).ToArray();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => Collect<T>(typeof(T), true, false, includeInactive).ToArray();
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { result.Clear(); result.AddRange(Collect<T>(typeof(T), true, false, includeInactive)); }

        public Component GetComponentInParent(Type type)
        {
            List<Component> l = Collect<Component>(type, false, true, false);
            return l.Count > 0 ? l[0] : null;
        }
        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
        public Component[] GetComponentsInParent(Type type, bool includeInactive = false) => Collect<Component>(type, false, true, includeInactive).ToArray();
        public T[] GetComponentsInParent<T>() => Collect<T>(typeof(T), false, true, false).ToArray();
        public T[] GetComponentsInParent<T>(bool includeInactive) => Collect<T>(typeof(T), false, true, includeInactive).ToArray();

        // children: depth first from this object; parents: this object then upwards.
        // Inactive objects are skipped unless includeInactive (the start object itself always counts for self-only).
        List<T> Collect<T>(Type type, bool children, bool parents, bool includeInactive)
        {
            var result = new List<T>();
            if (children) CollectDown(this, type, includeInactive, result);
            else if (parents)
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (includeInactive || t.gameObject.activeInHierarchy) AddOwn(t.gameObject, type, result);
            }
            else AddOwn(this, type, result);
            return result;
        }
        static void CollectDown<T>(GameObject go, Type type, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            AddOwn(go, type, result);
            foreach (Transform t in go.transform) CollectDown(t.gameObject, type, includeInactive, result);
        }
        static void AddOwn<T>(GameObject go, Type type, List<T> result)
        {
            foreach (Component c in go.components) if (c && type.IsInstanceOfType(c)) result.Add((T)(object)c);
        }

        // ---- messages ----
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = Engine.Send(this, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool received = false;
            foreach (GameObject go in Collect<Transform>(typeof(Transform), true, false, false).ConvertAll(t => t.gameObject))
                received |= Engine.Send(go, methodName, parameter);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) => SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, object value) => SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => SendMessageUpwards(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent) received |= Engine.Send(t.gameObject, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
        }

        // ---- finding ----
        /// <summary>By name among active objects; a name with '/' is a path ("/a/b" from a root).</summary>
        public static GameObject Find(string name)
        {
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in Engine.gameObjects) if (go && go.name == name && go.activeInHierarchy) return go;
                return null;
            }
            bool rooted = name.StartsWith("/");
            string path = rooted ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = path.Substring(0, slash), rest = path.Substring(slash + 1);
            foreach (GameObject go in Engine.gameObjects)
            {
                if (!go || go.name != first || (rooted && go.transform.parent != null)) continue;
                Transform t = go.transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
        /// <summary>
        /// A tag that is not defined finds nothing and gives null in this stub, unlike Unity, which
        /// throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.gameObjects) if (go && go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }


        // ---- destruction / cloning (used by Object) ----
        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (activeInHierarchy) Engine.ActivationChanged(this, false);
            foreach (Transform t in new List<Transform>(transform.children)) t.gameObject.DestroyNow();
            transform.SetParentRaw(null);
            for (int i = components.Count - 1; i >= 0; i--) components[i].DestroyComponent(false);
            Engine.gameObjects.Remove(this);
            destroyed = true;
        }

        internal GameObject Clone(Transform parent, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(map);
            copy.name = name + "(Clone)";
            Transform ct = copy.transform;
            if (parent != null) ct.SetParentRaw(parent);
            if (position.HasValue) { ct.position = position.Value; ct.rotation = rotation.Value; }
            else if (parent == null) { ct.position = transform.position; ct.rotation = transform.rotation; }
            foreach (Object o in map.Values)
                if (o is Component c && !(c is Transform)) Engine.Rewire(c, map);
            if (copy.activeInHierarchy) Engine.ActivationChanged(copy, true);
            return copy;
        }
        GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name, false) { tag = tag, layer = layer, selfActive = selfActive, hideFlags = hideFlags };
            map[this] = copy;
            foreach (Component c in components)
            {
                if (!c) continue;
                Component cc = (Component)c.ShallowCopy();
                cc.ResetEngineState();
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in transform)
                child.gameObject.CloneTree(map).transform.SetParentRaw(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string t) => go.tag == t;

        // the shortcuts of old Unity versions
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();
        public Camera camera => GetComponent<Camera>();
        public AudioSource audio => GetComponent<AudioSource>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(string type) => go.GetComponent(type);
        public Component[] GetComponents(Type type) => go.GetComponents(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public Component GetComponentInChildren(Type t) => go.GetComponentInChildren(t);
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
        public Component[] GetComponentsInChildren(Type t) => go.GetComponentsInChildren(t);
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) => go.GetComponentsInChildren(t, includeInactive);
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) => go.GetComponentsInChildren(includeInactive, result);
        public Component GetComponentInParent(Type t) => go.GetComponentInParent(t);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
        public T[] GetComponentsInParent<T>() => go.GetComponentsInParent<T>();
        public T[] GetComponentsInParent<T>(bool includeInactive) => go.GetComponentsInParent<T>(includeInactive);

        public void SendMessage(string m) => go.SendMessage(m);
        public void SendMessage(string m, object v) => go.SendMessage(m, v);
        public void SendMessage(string m, SendMessageOptions o) => go.SendMessage(m, o);
        public void SendMessage(string m, object v, SendMessageOptions o) => go.SendMessage(m, v, o);
        public void BroadcastMessage(string m) => go.BroadcastMessage(m);
        public void BroadcastMessage(string m, object v) => go.BroadcastMessage(m, v);
        public void BroadcastMessage(string m, SendMessageOptions o) => go.BroadcastMessage(m, o);
        public void BroadcastMessage(string m, object v, SendMessageOptions o) => go.BroadcastMessage(m, v, o);
        public void SendMessageUpwards(string m) => go.SendMessageUpwards(m);
        public void SendMessageUpwards(string m, object v) => go.SendMessageUpwards(m, v);
        public void SendMessageUpwards(string m, SendMessageOptions o) => go.SendMessageUpwards(m, o);
        public void SendMessageUpwards(string m, object v, SendMessageOptions o) => go.SendMessageUpwards(m, v, o);

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Transform) { go.DestroyNow(); return; }
            if (go.activeInHierarchy && this is Behaviour b && b.enabled) Engine.Disable(b);
            DestroyComponent(true);
        }
        internal void DestroyComponent(bool remove)
        {
            if (destroyed) return;
            if (this is MonoBehaviour mb)
            {
                Engine.StopCoroutines(mb, null);
                Engine.CancelInvokes(mb, null);
                if (mb.awoken) Engine.Call(mb, "OnDestroy");
                Engine.behaviours.Remove(mb);
            }
            if (remove) go.components.Remove(this);
            destroyed = true;
        }
        internal virtual void ResetEngineState() { }
    }
}
