/*
 * Stand-in for the Unity engine: physics, sound, animation, text and the camera. Nothing is
 * simulated, drawn or heard; each component keeps what it was told and writes it as one line.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        // The sum of the forces added.
        public Vector2 force;
        float gravity = 1;

        public float gravityScale
        {
            get { return gravity; }
            set
            {
                gravity = value;
                Console.WriteLine(gameObject.name + " gravity " + value);
            }
        }

        public void AddForce(Vector2 f)
        {
            force = new Vector2(force.x + f.x, force.y + f.y);
            Console.WriteLine(gameObject.name + " force " + f);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Renderer : Behaviour
    {
    }

    public class GUIText : Behaviour
    {
        string shown;

        public string text
        {
            get { return shown; }
            set
            {
                shown = value;
                Console.WriteLine(gameObject.name + " shows " + value);
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        // Every clip this source played and did not cut off, in order.
        public readonly List<AudioClip> played = new List<AudioClip>();
        AudioClip started;
        float startedAt = -1;

        // Play restarts the source with its clip, so a clip that Play started in the same frame is
        // cut off before it is heard. A one-shot plays over the source's clip.
        public void Play()
        {
            if (started != null && startedAt == Time.time)
            {
                played.RemoveAt(played.LastIndexOf(started));
                Console.WriteLine(gameObject.name + " cuts " + started);
            }
            started = clip;
            startedAt = Time.time;
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip sound)
        {
            played.Add(sound);
            Console.WriteLine(gameObject.name + " plays " + sound);
        }
    }

    public static class AudioListener
    {
        static bool paused;

        public static bool pause
        {
            get { return paused; }
            set
            {
                paused = value;
                Console.WriteLine(value ? "sound paused" : "sound resumed");
            }
        }
    }

    public enum QueueMode
    {
        CompleteOthers,
        PlayNow
    }

    public class Animation : Behaviour
    {
        // The clip playing now, and the clips queued to follow it.
        public string playing;
        public readonly List<string> queued = new List<string>();

        public void Play()
        {
            Play("default");
        }

        public void Play(string animation)
        {
            playing = animation;
            Console.WriteLine(gameObject.name + " animation plays " + animation);
        }

        public void PlayQueued(string animation, QueueMode queue)
        {
            if (queue == QueueMode.PlayNow)
            {
                Play(animation);
                return;
            }
            queued.Add(animation);
            Console.WriteLine(gameObject.name + " animation queues " + animation);
        }

        public void Stop()
        {
            playing = null;
            queued.Clear();
            Console.WriteLine(gameObject.name + " animation stops");
        }
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public GameObject gameObject;
        public ContactPoint2D[] contacts;
    }

    public class Camera : Behaviour
    {
        public static readonly Camera main = new Camera();

        // Orthographic at z -10, with half the screen's height 7.5 world units: 40 pixels a unit.
        public new readonly Transform transform = new Transform { position = new Vector3(0, 0, -10) };
        const float PixelsPerUnit = 40;

        // The point's z is its distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var centre = transform.position;
            return new Vector3(centre.x + (p.x - Screen.width / 2f) / PixelsPerUnit,
                centre.y + (p.y - Screen.height / 2f) / PixelsPerUnit, centre.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var centre = transform.position;
            return new Vector3(Screen.width / 2f + (p.x - centre.x) * PixelsPerUnit,
                Screen.height / 2f + (p.y - centre.y) * PixelsPerUnit, p.z - centre.z);
        }
    }
}
