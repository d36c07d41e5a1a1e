// Unity stand-in (physics simulation), for the tossed coins and dice: rigid bodies with a box
// collider fly under gravity and the forces given them, land on the static colliders under them
// (Unity's default material: no bounce, friction 0.6), topple onto the face that their centre of
// mass lies over (a thin one, a coin, onto a broad face), and fall asleep at rest. Bodies pass
// through each other. Run by the player loop after each FixedUpdate. Written for this project from
// the scripts' calls; nothing of Unity's own code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();

        // One physics step of the bodies in the scene.
        public static void Simulate(float step)
        {
            bodies.RemoveAll(b => b.destroyed || b.IsPlaceholder || (!ReferenceEquals(b.gameObject, null) && b.gameObject.destroyed));
            foreach (Rigidbody b in bodies.ToArray())
                if (!ReferenceEquals(b.gameObject, null) && b.gameObject.activeInHierarchy) b.Step(step);
        }
    }

    public partial class Rigidbody
    {
        const float friction = 0.6f;
        public float drag, angularDrag = 0.05f, maxAngularVelocity = 7;
        bool sleeping;

        public Rigidbody() { Physics.bodies.Add(this); }
        internal override void ResetClone() { Physics.bodies.Add(this); }
        public bool IsSleeping() { return sleeping; }

        internal void Step(float dt)
        {
            if (isKinematic || sleeping && velocity == Vector3.zero && angularVelocity == Vector3.zero) return;
            sleeping = false;
            Transform t = transform;
            BoxCollider box = GetComponent<BoxCollider>();
            float floor = float.NegativeInfinity;
            if (box != null) floor = Floor(t.position);

            if (useGravity) velocity += Physics.gravity * dt;
            velocity *= 1 / (1 + drag * dt);
            angularVelocity *= 1 / (1 + angularDrag * dt);
            if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            t.position += velocity * dt;
            float w = angularVelocity.magnitude;
            if (w > 0) t.rotation = Quaternion.AngleAxis(w * dt * Mathf.Rad2Deg, angularVelocity) * t.rotation;
            if (box == null || Lowest(t, box) > floor) return;

            // On the floor: it stops falling, friction slows its sliding and spinning.
            float g = Physics.gravity.magnitude;
            Vector3 half = Vector3.Scale(box.size / 2, Renderer.Abs(t.lossyScale));
            if (velocity.y < 0) velocity.y = 0;
            Vector3 slide = new Vector3(velocity.x, 0, velocity.z);
            slide = Vector3.MoveTowards(slide, Vector3.zero, friction * g * dt);
            velocity = new Vector3(slide.x, velocity.y, slide.z);
            angularVelocity = Vector3.MoveTowards(angularVelocity, Vector3.zero, 1.5f * friction * g / half.magnitude * dt);

            // Gravity topples it about its edge onto the face that the line down from its centre goes through.
            Vector3 down = Physics.gravity / g;
            Vector3 d = Quaternion.Inverse(t.rotation) * down;
            int a = 0;
            for (int i = 1; i < 3; i++) if (Math.Abs(d[i]) / half[i] > Math.Abs(d[a]) / half[a]) a = i;
            // A thin body (a coin: thinner than a quarter of its breadth) has a round rim, no face to
            // stand on: it tips onto a broad face.
            int thin = 0;
            for (int i = 1; i < 3; i++) if (half[i] < half[thin]) thin = i;
            if (half[thin] * 4 < Math.Min(half[(thin + 1) % 3], half[(thin + 2) % 3])) a = thin;
            Vector3 face = Vector3.zero;
            face[a] = Mathf.Sign(d[a]);
            face = t.rotation * face;
            float angle = (float)Math.Acos(Mathf.Clamp(Vector3.Dot(face, down), -1, 1)) * Mathf.Rad2Deg;
            float topple = (float)Math.Sqrt(g / half.magnitude) * Mathf.Rad2Deg * dt;
            if (angle > 0.01f) t.rotation = Quaternion.AngleAxis(Math.Min(angle, topple), Vector3.Cross(face, down)) * t.rotation;
            t.position += Vector3.up * (floor - Lowest(t, box));

            if (angle <= topple && velocity.sqrMagnitude < 1e-4f && angularVelocity.sqrMagnitude < 1e-4f)
            {
                velocity = angularVelocity = Vector3.zero;
                sleeping = true;
            }
        }

        // The top of the highest static collider under the centre.
        float Floor(Vector3 p)
        {
            float top = float.NegativeInfinity;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || c.gameObject == gameObject || c.GetComponent<Rigidbody>() != null) continue;
                Bounds b = c.bounds;
                if (p.x >= b.min.x && p.x <= b.max.x && p.z >= b.min.z && p.z <= b.max.z && b.max.y <= p.y && b.max.y > top) top = b.max.y;
            }
            return top;
        }

        static float Lowest(Transform t, BoxCollider box)
        {
            float low = float.PositiveInfinity;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = box.center + Vector3.Scale(box.size / 2, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                low = Math.Min(low, t.TransformPoint(corner).y);
            }
            return low;
        }
    }
}
