// Stands in for the engine: the components the scripts use. There is no renderer and no physics solver:
// bodies only hold their velocity, a character controller moves by what it is given, and sounds, effects
// and drawing are recorded for the host (Host.Records, Host.Drawn).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        /// <summary>The screen rect the texture covers.</summary>
        public Rect pixelInset;
        public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
    }

    public class GUIText : Behaviour
    {
        public int fontSize;
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                return Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
                    .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
    }

    public class Collider : Component { }
    public class Collider2D : Behaviour { }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public bool isKinematic;
        /// <summary>Applied at once, as an impulse on a body of unit mass.</summary>
        public void AddForce(Vector3 force) { velocity = velocity + force; }
        public void AddTorque(Vector3 torque) { angularVelocity = angularVelocity + torque; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>The level's ground is not here: the controller stands on flat ground at the height it first moved from.</summary>
    public class CharacterController : Collider
    {
        float? ground;

        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            ground = ground ?? transform.position.y;
            p.y = System.Math.Max(p.y, ground.Value);
            transform.position = p;
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    /// <summary>Keeps the clip that plays; a crossfade switches at once.</summary>
    public class Animation : Behaviour
    {
        string playing;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public void Play(string animation) { playing = animation; }
        public void CrossFade(string animation) { playing = animation; }
        public bool IsPlaying(string name) { return playing == name; }

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name)) states[name] = new AnimationState();
                return states[name];
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.Record("PlayClipAtPoint " + clip.name); }
    }

    public class ParticleSystem : Component
    {
        public void Play() { Host.Record("ParticleSystem.Play " + name + " " + transform.position); }
    }

    /// <summary>Here the rect is where the element stands on the screen.</summary>
    public class RectTransform : Component
    {
        public Rect rect;
    }

    public static class RectTransformUtility
    {
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam) { return rect.rect.Contains(screenPoint); }
    }
}
