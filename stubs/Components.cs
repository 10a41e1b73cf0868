// Stand-in for Unity 4's UnityEngine: the built-in components the scripts use (Rigidbody, Collider,
// AudioSource, Light, Renderer, ParticleEmitter, GUIText, GUITexture) and Physics. They keep the
// state the scripts read and write; Engine.cs moves the bodies and plays the sounds.
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1;
        public bool useGravity = true, isKinematic, freezeRotation;
        public Vector3 velocity;

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

        /// <summary>A force over one physics step: the velocity changes by force / mass times the step.</summary>
        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity += force / mass * Engine.fixedDeltaTime;
        }

        /// <summary>Pushes away from the centre, weaker toward the edge of the radius, lifted by upwardsModifier.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 away = transform.position - explosionPosition;
            float distance = away.magnitude;
            if (isKinematic || distance > explosionRadius) return;
            Vector3 direction = (away.normalized + Vector3.up * (upwardsModifier / explosionRadius)).normalized;
            velocity += direction * (explosionForce * (1 - distance / explosionRadius) / mass);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public struct ContactPoint
    {
        public Vector3 point, normal;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts;
        public Transform transform => gameObject.transform;
    }

    public static class Physics
    {
        /// <summary>The enabled colliders of the scene's objects whose position lies within the radius.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Engine.Live().Select(g => g.collider).Where(c => c != null && c.enabled
                && Vector3.Distance(c.transform.position, position) <= radius).ToArray();
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        internal bool playing;
        internal float time;
        internal AudioClip oneShot;
        internal float oneShotTime;

        /// <summary>True until the clip's length has passed since Play.</summary>
        public bool isPlaying => playing;
        public void Play() { playing = clip != null; time = 0; }
        public void Stop() => playing = false;
        public void PlayOneShot(AudioClip shot) { oneShot = shot; oneShotTime = 0; }
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        /// <summary>Whether the screen point lies inside pixelInset.</summary>
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }
}
