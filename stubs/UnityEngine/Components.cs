// Stand-in for the Unity engine: the built-in components that the game's scripts use. Sound,
// particles and physics only keep their state; nothing is heard, drawn or simulated.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>Fixed orthographic mapping: 100 pixels a unit, screen centre (512, 384).</summary>
        internal const float PixelsPerUnit = 100f, CentreX = 512f, CentreY = 384f;

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")[0].GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var eye = transform.position;
            return new Vector3(eye.x + (position.x - CentreX) / PixelsPerUnit, eye.y + (position.y - CentreY) / PixelsPerUnit, eye.z + position.z);
        }

        internal Vector3 WorldToScreenPoint(Vector3 position)
        {
            var eye = transform.position;
            return new Vector3((position.x - eye.x) * PixelsPerUnit + CentreX, (position.y - eye.y) * PixelsPerUnit + CentreY, 0f);
        }
    }

    public class AudioSource : Behaviour
    {
        float startedAt;
        public bool isPlaying { get; private set; }
        /// <summary>Seconds into the clip: Play starts it from its beginning.</summary>
        public float time => isPlaying ? Time.time - startedAt : 0f;
        public void Play() { isPlaying = true; startedAt = Time.time; }
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezePosition = 3,
        FreezeRotation = 4,
        FreezeAll = 7
    }

    public class Rigidbody2D : Component
    {
        public RigidbodyConstraints2D constraints { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);
        public Vector3 center { get; set; }
    }
}
