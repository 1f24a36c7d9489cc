// Stand-in for the Unity engine: assets (Sprite, Material, AudioClip ...), Animator, AudioSource, ParticleSystem,
// NavMeshAgent and the rest as plain state holders; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { public int width { get; set; } public int height { get; set; } }
    public class Texture2D : Texture { }
    public class Sprite : Object { public Texture2D texture { get; set; } }
    public class Material : Object { public Color color { get; set; } = Color.white; }
    public class Font : Object { }
    public class Mesh : Object { }
    public class AudioClip : Object { public float length { get; set; } = 1f; }
    public class RuntimeAnimatorController : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; } = new Material();
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite { get; set; } public Color color { get; set; } = Color.white; }
    public class LineRenderer : Renderer { }
    public class TrailRenderer : Renderer { }

    public struct AnimatorStateInfo
    {
        /// <summary>
        /// This is always false here, even for a state just passed to Play; in Unity it is true for
        /// the name of the current state.
        /// </summary>
        public bool IsName(string n) => false;
    }

    // Keeps the parameters and the state the scripts set.
    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public readonly List<string> triggers = new List<string>();
        public string state { get; private set; } = "";
        public float speed { get; set; } = 1f;
        public void SetTrigger(string n) => triggers.Add(n);
        public void SetFloat(string n, float v) => parameters[n] = v;
        public float GetFloat(string n) => parameters.TryGetValue(n, out var v) && v is float f ? f : 0f;
        public void Play(string s) => state = s;
        public void Play(string s, int layer) => state = s;
        public void Play(string s, int layer, float t) => state = s;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo();
    }
    public class StateMachineBehaviour : Object { }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool Play() => isPlaying = true;
        public bool Play(string n) => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float v) { }
    }
    public class AudioListener : Behaviour { public static float volume { get; set; } = 1f; }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void Clear() { }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
    }

    public static class GUI { public static void Box(Rect r, string t) { } }

    public class UnassignedReferenceException : Exception { public UnassignedReferenceException(string m) : base(m) { } }

    // Java classes exist only on an Android device; here, as anywhere else, making one throws.
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) => throw new Exception("No Java class " + className + " off Android");
        public void CallStatic(string method, params object[] args) { }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }
    /// <summary>
    /// This always reports success here; Unity's SetFloat returns false when the mixer exposes no
    /// parameter of that name.
    /// </summary>
    public class AudioMixer : Object { public bool SetFloat(string n, float v) => true; }
}

namespace UnityEngine.AI
{
    // Walks toward its destination at its speed in the frame step.
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed { get; set; } = 3.5f;
        public bool isStopped { get; set; }
        public Vector3 destination { get; set; }
        bool hasPath;
        public bool SetDestination(Vector3 d) { destination = d; hasPath = true; return true; }
        /// <summary>
        /// The agent moves in a straight line at a constant speed, with none of the path finding,
        /// acceleration or stopping distance of Unity's agent.
        /// </summary>
        void Update()
        {
            if (!hasPath || isStopped || !enabled) return;
            transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
    public class NavMeshSurface : Behaviour { public void BuildNavMesh() { } }
}

namespace UnityEngine.SocialPlatforms { internal class Placeholder { } }
namespace UnityEngine.Networking { internal class Placeholder { } }
namespace UnityEngine.Android { internal class Placeholder { } }
