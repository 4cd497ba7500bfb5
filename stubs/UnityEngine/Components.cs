// Stand-in for Unity's engine components and static services (renderers, colliders, audio, particles,
// animator, camera, input, random, debug, application, scene manager): the members the game's scripts
// call. Nothing is drawn, played or simulated; a sound or effect that starts is printed. Not Unity's code.
using System.Linq;

namespace UnityEngine
{
    public sealed class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public sealed class TrailRenderer : Renderer
    {
        public string sortingLayerName { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public sealed class BoxCollider : Collider { }

    public sealed class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; }
    }

    public sealed class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Engine.Print($"sound {gameObject.name}"); }
        public void Stop() => isPlaying = false;
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Engine.Print($"effect {gameObject.name}"); }
        public void Stop() => isPlaying = false;
    }

    public sealed class Animator : Behaviour
    {
        public float speed { get; set; } = 1;
    }

    /// <summary>Orthographic: screen x/y are world x/y.</summary>
    public sealed class Camera : Behaviour
    {
        public float aspect { get; set; }
        /// <summary>
        /// Unlike Unity, where Camera.main gives null when no camera is tagged MainCamera, this
        /// stub then makes a "Main Camera" object, and GetComponent adds its Camera.
        /// </summary>
        public static Camera main =>
            (Engine.All.FirstOrDefault(o => o.tag == "MainCamera") ?? new GameObject("Main Camera") { tag = "MainCamera" }).GetComponent<Camera>();
        /// <summary>
        /// Both conversions return the point unchanged, so screen and world coordinates are the
        /// same numbers here, while Unity projects through the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print($"log {message}");
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loadedIndex;
        public static void LoadLevel(int index) => Engine.LoadScene(index);
        public static void OpenURL(string url) => Engine.Print($"open {url}");
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
