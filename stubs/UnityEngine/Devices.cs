// Stand-in for Unity's value types and devices: sound, animation and particles print one line of
// what happened; colliders and collisions only carry the object that was met.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public struct Quaternion
    {
    }

    public class Texture : Object
    {
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine($"[sound] {name}");

        public void Stop() => Console.WriteLine($"[sound stop] {name}");
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// It only prints; Unity's SetBool sets the Animator parameter, which its state machine
        /// reads for transitions.
        /// </summary>
        public void SetBool(string name, bool value) => Console.WriteLine($"[animation] {this.name}: {name} = {value}");
    }

    public class ParticleSystem : Component
    {
        public void Play() => Console.WriteLine($"[particles] {name}");
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        internal Collision(GameObject other) => gameObject = other;
    }
}
