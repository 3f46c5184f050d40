// Stand-in for the Unity engine (not Unity's code): 2D bodies that move by their velocity and
// gravity each fixed step. There is no collision detection: contacts come from the host program.
using System;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezeRotation = 4,
        FreezeAll = 7
    }

    public enum ForceMode2D { Force, Impulse }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0f, -9.81f);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1f;
        public float gravityScale = 1f;
        public RigidbodyConstraints2D constraints;

        public void AddForce(Vector2 force, ForceMode2D mode) =>
            velocity += force * ((mode == ForceMode2D.Impulse ? 1f : Time.fixedDeltaTime) / mass);

        public void AddTorque(float torque) => angularVelocity += torque * Time.fixedDeltaTime / mass;

        /// <summary>One fixed step for the bodies on these objects; a frozen axis keeps still.</summary>
        internal static void Step(GameObject[] shown)
        {
            float dt = Time.fixedDeltaTime;
            foreach (GameObject go in shown)
                foreach (Rigidbody2D body in go.GetComponents<Rigidbody2D>())
                {
                    Vector2 fall = Physics2D.gravity * body.gravityScale;
                    Vector2 v = body.velocity;
                    if ((body.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = fall.x = 0f;
                    if ((body.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = fall.y = 0f;
                    if ((body.constraints & RigidbodyConstraints2D.FreezeRotation) != 0) body.angularVelocity = 0f;
                    body.transform.position += (Vector3)((v + fall * (dt / 2f)) * dt);
                    body.velocity = v + fall * dt;
                    body.transform.eulerAngles += new Vector3(0f, 0f, body.angularVelocity * dt);
                }
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other) { gameObject = other; }
        /// <summary>The other object of the contact.</summary>
        public GameObject gameObject { get; }
    }
}
