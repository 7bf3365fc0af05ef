// Stand-in of the Unity engine: audio, colliders, scriptable objects, attributes and the Android
// Java bridge. Nothing plays and there is no physics; they keep what the client sets.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool ignoreListenerVolume { get; set; }
        public float volume { get; set; } = 1f;
        public float time { get; set; }
        /// <summary>
        /// Nothing advances time in this stub, so a played clip stays isPlaying until Stop, even
        /// when it does not loop; in Unity it goes false when the clip ends.
        /// </summary>
        public bool isPlaying => playing && clip != null;
        public void Play() { playing = true; time = 0; }
        public void Stop() { playing = false; time = 0; }
        /// <summary>Plays the clip from a temporary object that goes when the clip ends.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Destroy(go, clip != null ? clip.length : 0f);
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
    public class Collision
    {
        public Collider collider { get; set; }
        public GameObject gameObject => collider?.gameObject;
    }

    public class ScriptableObject : Object
    {
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { componentMenu = menuName; }
        public string componentMenu { get; }
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }

    /// <summary>There is no Java VM here: a call reaches no Java code, logs it and gives the type's default.</summary>
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        T NoVm<T>(string member) { Debug.LogWarning("AndroidJava: no Java VM for " + className + "." + member); return default(T); }
        public void Call(string methodName, params object[] args) => NoVm<object>(methodName);
        public T Call<T>(string methodName, params object[] args) => NoVm<T>(methodName);
        public T CallStatic<T>(string methodName, params object[] args) => NoVm<T>(methodName);
        public T GetStatic<T>(string fieldName) => NoVm<T>(fieldName);
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }
    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
    }
}
