// Stand-in for the Unity engine (UnityEngine): audio, animator, camera, renderer and 2D physics components, written for this project.
using System.Collections.Generic;
using EngineStandIn;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool mute, loop;
        public float pitch = 1f, volume = 1f;
        public AudioClip clip;
        /// <summary>
        /// This stays true once set, because nothing here ends playback. In Unity it turns false
        /// when a non-looping clip ends or the source is stopped.
        /// </summary>
        public bool isPlaying { get; private set; }
        public AudioClip LastPlayed { get; private set; }   // stand-in extra: the last clip played
        // Music is what a player hears throughout: a looping clip that starts prints a line.
        public void Play()
        {
            isPlaying = true; LastPlayed = clip;
            if (loop && clip != null) EngineStandIn.Engine.Out.WriteLine("Music: " + clip.name + (mute ? " (muted)" : ""));
        }
        public void PlayOneShot(AudioClip clip) { LastPlayed = clip; }
    }

    public class Animator : Behaviour
    {
        public string CurrentState { get; private set; }    // stand-in extra: the last state played
        public void Play(string stateName) { CurrentState = stateName; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Camera : Behaviour
    {
        // Orthographic, 100 pixels per unit, centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return transform.position + new Vector3((p.x - Screen.width / 2f) / 100f, (p.y - Screen.height / 2f) / 100f, p.z);
        }
    }

    public enum ForceMode2D { Force = 0, Impulse = 1 }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f, mass = 1f;
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            // Velocity changes at once here, whereas Unity applies the force in its next physics
            // step.
            velocity += force / mass * (mode == ForceMode2D.Impulse ? 1f : Time.deltaTime);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 center;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public float distance;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = ~(1 << 2))
        {
            return Engine.Raycast(origin, direction, distance, layerMask);
        }
    }

    public struct LayerMask
    {
        /// <summary>
        /// Names come from this fixed table rather than from project settings. Any other name gives
        /// -1, as an undefined name does in Unity.
        /// </summary>
        static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "UI", 5 }, { "tileObjectLayer", 8 }, { "tileMapBuilderLayer", 9 }, { "roleObjectLayer", 10 }, { "landObjectLayer", 11 }, { "tarpObjectLayer", 14 },
        };
        public static int NameToLayer(string name) { return layers.TryGetValue(name, out var l) ? l : -1; }
        public static int GetMask(params string[] names)
        {
            int m = 0;
            foreach (var n in names) { var l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }
}
