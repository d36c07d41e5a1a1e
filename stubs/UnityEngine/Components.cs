// Unity stand-in (built-in components): renderers, TextMesh, ParticleSystem, colliders, Rigidbody,
// AudioSource, Animator, Canvas, Sprite, AudioClip. Plain state: nothing is drawn or heard.
// Particles are counted in time so that IsAlive tells the truth.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public partial class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public partial class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public partial class SerializeField : Attribute { }
    public partial class HideInInspector : Attribute { }

    public partial class Sprite : Object
    {
        /// <summary>
        /// Every sprite measures 1 by 1 units here, whereas in Unity a sprite's bounds follow its
        /// texture size and pixels per unit.
        /// </summary>
        public Bounds bounds = new Bounds(Vector3.zero, new Vector3(1, 1, 0));
    }
    public partial class AudioClip : Object { public float length; }

    public partial class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public virtual Bounds bounds { get { return new Bounds(transform.position, Abs(transform.lossyScale)); } }
        internal static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
    }
    public partial class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
        public override Bounds bounds
        {
            get
            {
                Vector3 size = sprite == null ? Vector3.zero : sprite.bounds.size;
                return new Bounds(transform.position, Abs(Vector3.Scale(size, transform.lossyScale)));
            }
        }
    }
    public partial class MeshRenderer : Renderer { }

    public partial class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1;
    }

    public partial class ParticleSystem : Component
    {
        static readonly List<ParticleSystem> systems = new List<ParticleSystem>();
        readonly List<float> lifetimes = new List<float>();
        float clock, pending;
        bool playing = true;
        public bool loop = true;
        public float duration = 5;
        public float startLifetime = 5;
        public float emissionRate = 10;
        public float startSize = 1;
        public bool enableEmission = true;

        public ParticleSystem() { systems.Add(this); }
        internal override void ResetClone() { systems.Add(this); clock = 0; pending = 0; }
        public bool isPlaying { get { return playing; } }
        public bool isStopped { get { return !playing && lifetimes.Count == 0; } }
        public int particleCount { get { return lifetimes.Count; } }
        public void Play() { playing = true; clock = 0; }
        public void Stop() { playing = false; }
        public void Clear() { lifetimes.Clear(); }
        public void Emit(int count) { for (int i = 0; i < count; i++) lifetimes.Add(startLifetime); }
        public bool IsAlive() { return playing || lifetimes.Count > 0; }

        internal static void TickAll(float dt)
        {
            systems.RemoveAll(s => s.destroyed);
            foreach (ParticleSystem s in systems.ToArray()) if (!s.IsPlaceholder) s.Tick(dt);
        }
        void Tick(float dt)
        {
            for (int i = lifetimes.Count - 1; i >= 0; i--) if ((lifetimes[i] -= dt) <= 0) lifetimes.RemoveAt(i);
            if (!playing) return;
            clock += dt;
            if (enableEmission)
            {
                pending += emissionRate * dt;
                Emit((int)pending);
                pending -= (int)pending;
            }
            if (!loop && clock >= duration) playing = false;
        }
    }

    public partial class Collider : Component
    {
        public bool enabled = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        internal virtual bool Intersect(Ray ray, out float distance)
        {
            // Ray against the axis-aligned box of the collider (slab test).
            Bounds b = bounds;
            Vector3 lo = b.min, hi = b.max;
            float tmin = 0, tmax = float.PositiveInfinity;
            distance = 0;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (Math.Abs(d) < 1e-8f) { if (o < lo[i] || o > hi[i]) return false; continue; }
                float t1 = (lo[i] - o) / d, t2 = (hi[i] - o) / d;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax) return false;
            }
            distance = tmin;
            return true;
        }
    }
    public partial class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        /// <summary>
        /// The box stays axis-aligned and ignores the transform's rotation, unlike Unity's
        /// BoxCollider, which turns with its object.
        /// </summary>
        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Renderer.Abs(Vector3.Scale(size, transform.lossyScale))); } }
    }
    public partial class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        float WorldRadius { get { Vector3 s = Renderer.Abs(transform.lossyScale); return radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
        public override Bounds bounds { get { float r = WorldRadius; return new Bounds(transform.TransformPoint(center), new Vector3(2 * r, 2 * r, 2 * r)); } }
        internal override bool Intersect(Ray ray, out float distance)
        {
            Vector3 oc = ray.origin - transform.TransformPoint(center);
            float r = WorldRadius, b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - r * r;
            float disc = b * b - c;
            distance = 0;
            if (disc < 0) return false;
            float t = -b - (float)Math.Sqrt(disc);
            if (t < 0) t = -b + (float)Math.Sqrt(disc);
            if (t < 0) return false;
            distance = t;
            return true;
        }
    }

    public partial class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1;
        public bool useGravity = true, isKinematic;
        /// <summary>
        /// Velocity changes at once by force / mass × fixedDeltaTime, whereas Unity applies the
        /// force during the next physics step.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
        public void AddTorque(Vector3 torque) { angularVelocity += torque / mass * Time.fixedDeltaTime; }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool mute, loop;
        /// <summary>
        /// Once Play sets it, isPlaying stays true until Stop, even for a clip that does not loop,
        /// whereas Unity turns it false when such a clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }
        // A clip that Resources.Load gives stands for an asset of the game: it plays.
        public void Play() { isPlaying = !ReferenceEquals(clip, null); }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
    }

    public partial class Animator : Behaviour
    {
        public float speed = 1;
        public string state = "";
        public void Play(string stateName) { state = stateName; }
        /// <summary>
        /// The trigger's name becomes the state, unlike Unity, where a trigger is a parameter that
        /// transitions read.
        /// </summary>
        public void SetTrigger(string name) { state = name; }
    }

    public partial class Canvas : Behaviour { }

    public partial class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }
}
