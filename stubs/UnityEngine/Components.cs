// Stand-in for the engine's components and assets. Each holds its state; nothing is drawn,
// played aloud or simulated beyond what the scripts read back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Collider : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        /// <summary>
        /// Moves the transform at once; Unity's Rigidbody applies MovePosition during the next
        /// physics step.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public class Renderer : Behaviour { }

    /// <summary>Plays no clips. A trigger the host gave an end position moves the object there
    /// when the animator next updates; the last trigger set can be read.</summary>
    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        string pending;

        public readonly Dictionary<string, Vector3> endPositions = new Dictionary<string, Vector3>();

        public string lastTrigger { get; private set; }

        public static int StringToHash(string name)
        {
            int hash = unchecked((int)2166136261);
            foreach (char c in name) hash = unchecked((hash ^ c) * 16777619);
            names[hash] = name;
            return hash;
        }

        public void SetTrigger(string name)
        {
            lastTrigger = name;
            if (endPositions.ContainsKey(name)) pending = name;
        }

        /// <summary>
        /// An id that StringToHash never returned throws here, whereas Unity's Animator only warns
        /// that the parameter does not exist.
        /// </summary>
        public void SetTrigger(int id) => SetTrigger(names[id]);

        public void ResetTrigger(int id)
        {
            if (pending == names[id]) pending = null;
        }

        internal void Tick()
        {
            if (!enabled || pending == null) return;
            transform.position = endPositions[pending];
            pending = null;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name, float length) { this.name = name; this.length = length; }

        public float length { get; }
    }

    public class AudioSource : Behaviour
    {
        float endsAt;

        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1;

        public bool mute { get; set; }

        public void Play() => endsAt = Time.realtime + (clip ? clip.length : 0);

        public bool isPlaying => clip && Time.realtime < endsAt;
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Material(string name) { this.name = name; }

        public void SetTexture(string name, Texture value) => textures[name] = value;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Gives a new shader for any name, whereas Unity returns null when no shader has that
        /// name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    /// <summary>A curve through its keys, eased in and out between them.</summary>
    public class AnimationCurve
    {
        readonly float t0, v0, t1, v1;

        AnimationCurve(float t0, float v0, float t1, float v1) { this.t0 = t0; this.v0 = v0; this.t1 = t1; this.v1 = v1; }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) =>
            new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd);

        public float Evaluate(float time)
        {
            float s = Mathf.Clamp((time - t0) / (t1 - t0), 0, 1);
            return v0 + (v1 - v0) * s * s * (3 - 2 * s);
        }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A scene load in progress: it takes half a second of real time, then the scene
    /// is swapped at the end of that frame.</summary>
    public sealed class AsyncOperation : YieldInstruction
    {
        internal int scene;
        float elapsed;

        public float progress { get; private set; }

        public bool isDone { get; private set; }

        internal bool Advance(float dt)
        {
            elapsed += dt;
            progress = Math.Min(0.9f, elapsed / 0.5f * 0.9f);
            if (elapsed < 0.5f) return false;
            progress = 1;
            return isDone = true;
        }
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
