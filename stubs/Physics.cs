// A stand-in for the Unity engine (see README.md): boxes instead of a physics engine, never rotated,
// no gravity; rays, contacts, rigidbodies and the character controller.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A box: the transform's position plus or minus half its localScale.</summary>
    public class Collider : Component
    {
        internal Vector3 min => transform.position - transform.localScale * 0.5f;
        internal Vector3 max => transform.position + transform.localScale * 0.5f;

        internal bool Touches(Collider other)
        {
            const float gap = 1e-4f;
            return min.x <= other.max.x + gap && other.min.x <= max.x + gap
                && min.y <= other.max.y + gap && other.min.y <= max.y + gap
                && min.z <= other.max.z + gap && other.min.z <= max.z + gap;
        }

        /// <summary>The distance along the ray to where it enters the box.</summary>
        internal bool Raycast(Ray ray, out float distance)
        {
            float near = 0, far = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float origin = Axis(ray.origin, axis), direction = Axis(ray.direction, axis);
                float low = Axis(min, axis), high = Axis(max, axis);
                if (Math.Abs(direction) < 1e-9f)
                {
                    if (origin < low || origin > high)
                    {
                        far = -1;
                    }
                    continue;
                }
                float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }

        static float Axis(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
    }

    public class BoxCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        /// <summary>Moves by motion; a box that it then touches or overlaps sets it on top of that box.</summary>
        public void Move(Vector3 motion)
        {
            transform.position += motion;
            var ground = Physics.Colliders().FirstOrDefault(c => c.gameObject != gameObject && Touches(c));
            isGrounded = ground != null;
            if (isGrounded)
            {
                var p = transform.position;
                transform.position = new Vector3(p.x, ground.max.y + transform.localScale.y / 2, p.z);
            }
        }
    }

    public enum ForceMode
    {
        Force, Impulse
    }

    /// <summary>A body of mass 1 with no gravity; the physics step moves it by its velocity.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) =>
            velocity += mode == ForceMode.Impulse ? force : force * Time.fixedDeltaTime;

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) =>
            AddForce(new Vector3(x, y, z), mode);
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction * (1 / direction.magnitude);
        }

        internal Vector3 origin { get; }
        internal Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        /// <summary>The nearest box along the ray within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
        {
            hitInfo = default;
            foreach (var collider in Colliders())
            {
                if (collider.Raycast(ray, out var distance) && distance <= maxDistance)
                {
                    maxDistance = distance;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, transform = collider.transform };
                }
            }
            return hitInfo.transform != null;
        }

        internal static IEnumerable<Collider> Colliders() => Engine.Active().SelectMany(o => o.components.OfType<Collider>());

        /// <summary>Moves bodies and agents, then sends OnCollisionEnter and OnCollisionExit for boxes that
        /// began or ceased to touch, where at least one of the two objects has a Rigidbody.</summary>
        internal static void Step()
        {
            var objects = Engine.Active();
            foreach (var body in objects.SelectMany(o => o.components.OfType<Rigidbody>()))
            {
                body.transform.position += body.velocity * Time.fixedDeltaTime;
            }
            foreach (var agent in objects.SelectMany(o => o.components.OfType<AI.NavMeshAgent>()).Where(a => a.enabled))
            {
                agent.Step();
            }
            var colliders = Colliders().ToList();
            var touching = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject != b.gameObject && a.Touches(b)
                        && (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null))
                    {
                        touching.Add((a, b));
                    }
                }
            }
            var previous = contacts;
            contacts = touching;
            Contact(touching.Except(previous), "OnCollisionEnter");
            Contact(previous.Except(touching), "OnCollisionExit");
        }

        static void Contact(IEnumerable<(Collider, Collider)> pairs, string message)
        {
            foreach (var (a, b) in pairs.ToList())
            {
                Engine.Send(a.gameObject, message, new Collision { gameObject = b.gameObject });
                Engine.Send(b.gameObject, message, new Collision { gameObject = a.gameObject });
            }
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>A perspective ray: field of view 60 degrees on a screen of 800 x 600 pixels.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float perPixel = (float)Math.Tan(Math.PI / 6) / 300;
            var direction = new Vector3((position.x - 400) * perPixel, (position.y - 300) * perPixel, 1);
            return new Ray(transform.position, transform.rotation.Rotate(direction));
        }
    }
}
