// Stand-in for the Unity engine's components: scripts, transform, camera, physics and audio.
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the coroutine to its end: each WaitForSeconds counts as elapsed
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
    }

    public class Camera : Behaviour
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play only sets isPlaying, which then stays true in this stub; Unity plays the clip and
        /// isPlaying turns false when it ends or stops.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    // Placeholder for a sound asset
    public class AudioClip : Object
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }
}
