// Stand-in for the Unity engine's plain components and physics query (colliders, Rigidbody,
// Animator, audio, sprites, LineRenderer, TextMesh, Camera, NavMeshAgent, Physics.Raycast).
// Not the engine: each holds its values; nothing is simulated, drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public class Collider : Component { }

    public class CapsuleCollider : Collider
    {
        public float height = 2f;
        public Vector3 center;
    }

    /// <summary>What the host hands to OnCollisionEnter.</summary>
    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Avatar : Object { }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        public Avatar avatar;
        /// <summary>The triggers set and not yet reset.</summary>
        public readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name) => triggers.Add(name);
        public void ResetTrigger(string name) => triggers.Remove(name);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public float pitch = 1f;
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class LineRenderer : Component
    {
        readonly Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Camera : Behaviour { }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest active collider ahead of the ray, each taken as a sphere of radius 0.5 round
        /// its position; one the ray starts inside is passed over.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            var dir = direction.normalized;
            foreach (var collider in Host.Active().SelectMany(o => o.components.OfType<Collider>()))
            {
                var toCentre = collider.transform.position - origin;
                if (toCentre.magnitude <= 0.5f) continue;
                float along = toCentre.x * dir.x + toCentre.y * dir.y + toCentre.z * dir.z;
                float missSquared = toCentre.magnitude * toCentre.magnitude - along * along;
                if (along <= 0f || missSquared > 0.25f) continue;
                float distance = along - MathF.Sqrt(0.25f - missSquared);
                if (hitInfo.collider == null || distance < hitInfo.distance) hitInfo = new RaycastHit { collider = collider, distance = distance };
            }
            return hitInfo.collider != null;
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination;
        public bool updatePosition = true;
    }
}
