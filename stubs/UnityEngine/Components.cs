// Stand-in for the Unity engine: the components, assets and UI text the scripts use. Nothing is
// drawn and no sound is made; each keeps what was last played, set or shown.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Rigidbody2D : Component
    {
        /// <summary>The body moves by this much a second at each physics step.</summary>
        public Vector2 velocity;
    }

    /// <summary>Touches others as a box of this size around its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public AudioClip lastPlayed;
        public void Play() => lastPlayed = clip;
        public void PlayOneShot(AudioClip clip, float volumeScale) => lastPlayed = clip;
    }

    public class Animator : Behaviour
    {
        public string currentState;
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        public void Play(string stateName) => currentState = stateName;
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static string activeScene = "";
        internal static string pending;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => pending = sceneName;
        public static Scene GetActiveScene() => new Scene { name = activeScene };
    }
}
