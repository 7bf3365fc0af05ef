// Stand-in of the Unity engine: Object, the base of every engine object. A destroyed object
// compares equal to null and converts to false, as in Unity. Destroy takes effect at the end of
// the frame (or after its delay); DestroyImmediate at once.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int nextId;
        int id = ++nextId;
        internal bool destroyed;
        string objName = "";

        public virtual string name { get => objName; set => objName = value; }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => id;

        static bool IsNull(Object o) => (object)o == null || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        // ---- destruction ----
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }
        public static void DestroyObject(Object obj) => Destroy(obj, 0f);
        public static void DestroyObject(Object obj, float t) => Destroy(obj, t);
        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
        /// <summary>
        /// allowDestroyingAssets is ignored here, so anything is destroyed; Unity refuses to
        /// destroy an asset unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }
        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            go.transform.root.gameObject.keepOnLoad = true;
        }

        // ---- instantiation ----
        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.Clone(null, null, null);
            if (original is Component c) return c.gameObject.Clone(null, null, null).GetComponentAt(c.gameObject.IndexOf(c));
            Object copy = (Object)original.MemberwiseClone();
            copy.id = ++nextId;
            copy.name = original.name + "(Clone)";
            return copy;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return go.Clone(null, position, rotation);
            if (original is Component c) return c.gameObject.Clone(null, position, rotation).GetComponentAt(c.gameObject.IndexOf(c));
            return Instantiate(original);
        }
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = ++nextId;
            return copy;
        }

        // ---- finding ----
        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in Engine.LiveObjects(type)) return o;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object[] FindObjectsOfType(Type type) => Engine.LiveObjects(type).ToArray();
        public static T[] FindObjectsOfType<T>() where T : Object => Engine.LiveObjects(typeof(T)).ConvertAll(o => (T)o).ToArray();
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }
}
