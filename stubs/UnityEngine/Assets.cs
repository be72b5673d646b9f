// Stand-in for Unity's assets and built-in components: blank Sprite, AudioClip, Texture2D, Material...;
// Renderer, SpriteRenderer, Camera, AudioSource and ParticleSystem hold what is set and show or play
// nothing. Resources.Load hands out blank placeholders (a prefab GameObject for GameObject).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7 }
    public class Texture2D : Texture
    {
        byte[] m_Data = new byte[0];
        internal Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
        public TextureFormat format { get; }
        /// <summary>Keeps the bytes; the size is not decoded.</summary>
        public bool LoadImage(byte[] data) { m_Data = data ?? new byte[0]; return m_Data.Length > 0; }
        /// <summary>
        /// Hands back the bytes given to LoadImage unchanged, whatever the quality, unlike Unity,
        /// which encodes the texture's pixels.
        /// </summary>
        public byte[] EncodeToJPG() => m_Data;
        public byte[] EncodeToJPG(int quality) => m_Data;
        public byte[] EncodeToPNG() => m_Data;
        public void Apply() { }
        /// <summary>
        /// Always Color.clear, and SetPixel below stores nothing; in Unity they read and write the
        /// texture's pixels.
        /// </summary>
        public Color GetPixel(int x, int y) => Color.clear;
        public void SetPixel(int x, int y, Color c) { }
    }
    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }
    public class AudioClip : Object
    {
        public float length { get; set; }
    }
    public class Shader : Object
    {
        /// <summary>
        /// Always a new shader with that name; Unity returns null when no shader of that name is
        /// found.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }
    public class Material : Object
    {
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source?.shader; color = source?.color ?? Color.white; mainTexture = source?.mainTexture; }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public int renderQueue { get; set; }
    }
    public class Font : Object { }
    public class TextAsset : Object
    {
        public string text { get; set; } = "";
        public byte[] bytes => System.Text.Encoding.UTF8.GetBytes(text);
    }
    public class Mesh : Object { }

    // ---- components ----
    public abstract class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        public Material sharedMaterial { get => material; set => material = value; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        /// <summary>
        /// Here it only needs the renderer to be enabled and active in the hierarchy; in Unity it
        /// also needs the renderer to be seen by some camera.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }
    public class MeshRenderer : Renderer { }

    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public class Camera : Behaviour
    {
        /// <summary>
        /// Any camera found, whereas Unity returns the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Object.FindObjectOfType<Camera>();
        public float orthographicSize { get; set; } = 1f;
        public bool orthographic { get; set; } = true;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        /// <summary>
        /// All four conversions return the point unchanged, unlike Unity, which projects through
        /// the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) => p;
        public Vector3 WorldToScreenPoint(Vector3 p) => p;
        public Vector3 ViewportToWorldPoint(Vector3 p) => p;
        public Vector3 WorldToViewportPoint(Vector3 p) => p;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped => !isPlaying;
        public bool loop { get; set; }
        public void Play() { isPlaying = true; }
        public void Play(bool withChildren) => Play();
        public void Stop() { isPlaying = false; }
        public void Stop(bool withChildren) => Stop();
        public void Pause() { isPlaying = false; }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Emit(int count) { }
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
        public void Play(string stateName) { }
        public void SetTrigger(string name) { }
        public void SetBool(string name, bool value) { }
        public void SetInteger(string name, int value) { }
        public void SetFloat(string name, float value) { }
    }

    /// <summary>Blank placeholders: a prefab (not in the scene) for GameObject and Component types, else a blank asset.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

        public static Object Load(string path) => Load(path, GuessType(path));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type systemTypeInstance)
        {
            var type = systemTypeInstance ?? typeof(Object);
            if (cache.TryGetValue((path, type), out var found) && found) return found;
            Object asset;
            var last = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(GameObject) || type == typeof(Object))
                asset = new GameObject(last, true);
            else if (typeof(Component).IsAssignableFrom(type))
                asset = new GameObject(last, true).GetComponent(type);
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
                asset = ScriptableObject.CreateInstance(type);
            else
                asset = (Object)Activator.CreateInstance(type, true);
            if (asset is null) return null;
            asset.name = last;
            return cache[(path, type)] = asset;
        }
        /// <summary>
        /// Always an empty array, unlike Unity, which returns the assets at that path.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object => new T[0];
        public static void UnloadUnusedAssets() { }
        public static void UnloadAsset(Object asset) { }

        // Resources.Load(path) without a type: "sound/..." clips, "..._SkeletonData" Spine data, else a prefab.
        static Type GuessType(string path)
        {
            if (path.StartsWith("sound/")) return typeof(AudioClip);
            if (path.EndsWith("_SkeletonData"))
                return typeof(Resources).Assembly.GetType("Spine.Unity.SkeletonDataAsset") ?? typeof(ScriptableObject);
            return typeof(GameObject);
        }
    }
}
