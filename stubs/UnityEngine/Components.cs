// Stand-in for the Unity engine's animation, rendering, particle and audio components. Nothing is
// drawn or heard; each keeps its state so a run can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Legacy animation: a clip "plays" for ClipLength seconds of game time.</summary>
    public class Animation : Behaviour
    {
        /// <summary>Stand-in only: how long a played clip counts as playing.</summary>
        public static float ClipLength = 0.5f;
        private float playEnd = -1;

        /// <summary>Stand-in only: the name of the last clip played ("" for the default clip).</summary>
        public string LastPlayed { get; private set; }

        public bool isPlaying
        {
            get { return Time.time < playEnd; }
        }

        public bool Play()
        {
            return Play("");
        }

        public bool Play(string animation)
        {
            LastPlayed = animation;
            playEnd = Time.time + ClipLength;
            return true;
        }

        public void Stop()
        {
            playEnd = -1;
        }
    }

    public class Animator : Behaviour
    {
        private string state = "";

        public float speed { get; set; } = 1;

        public void Play(string stateName)
        {
            state = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(state);
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string name;

        internal AnimatorStateInfo(string name)
        {
            this.name = name;
        }

        public bool IsName(string name)
        {
            return this.name == name;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
        }

        public void SetColor(string propertyName, Color color)
        {
            colors[propertyName] = color;
        }

        public Color GetColor(string propertyName)
        {
            return colors.TryGetValue(propertyName, out Color color) ? color : Color.white;
        }
    }

    public class Renderer : Component
    {
        private Material[] shared = { new Material() };
        private bool instanced;

        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }

        /// <summary>The first read replaces the shared materials with copies owned by this renderer.</summary>
        public Material[] materials
        {
            get
            {
                if (!instanced)
                {
                    shared = System.Array.ConvertAll(shared, m => new Material(m));
                    instanced = true;
                }
                return shared;
            }
        }
    }

    public class TrailRenderer : Renderer
    {
        /// <summary>Stand-in only: how many times the trail was cleared.</summary>
        public int ClearCount { get; private set; }

        public void Clear()
        {
            ClearCount++;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>Stand-in only: how many times Play was called.</summary>
        public int PlayCount { get; private set; }

        public void Play()
        {
            isPlaying = true;
            PlayCount++;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Clear()
        {
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>Stand-in only: every clip played once, in order.</summary>
        public readonly List<string> OneShots = new List<string>();

        public void Play()
        {
            isPlaying = clip != null;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            if (clip != null)
            {
                OneShots.Add(clip.name);
            }
        }
    }
}
