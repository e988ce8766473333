// Stand-in for the Unity engine: renderers, materials, textures, meshes, lights, sound, text and animation.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material shared;
        private bool instanced;

        public bool enabled { get; set; } = true;
        public int lightmapIndex { get; set; } = -1;

        public Material sharedMaterial
        {
            get { return shared; }
            set
            {
                shared = value;
                instanced = false;
            }
        }

        // As in Unity, the first read gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (!instanced || shared == null)
                {
                    shared = shared == null ? new Material() : new Material(shared);
                    shared.name += " (Instance)";
                    instanced = true;
                }
                return shared;
            }
            set
            {
                shared = value;
                instanced = true;
            }
        }

        // World-space box around the mesh of the object's MeshFilter, or a unit cube without one.
        public Bounds bounds
        {
            get
            {
                MeshFilter filter = GetComponent<MeshFilter>();
                Bounds local = filter != null && filter.sharedMesh != null ? filter.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one);
                return Physics.WorldBounds(transform, local.center, local.size);
            }
        }

        /// <summary>
        /// This is true whenever the renderer is enabled and its object is active and in the scene,
        /// whereas Unity makes it true only while some camera renders it.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.active && gameObject.InScene; } }

        internal override void OnCloned()
        {
            instanced = false;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Material()
        {
            color = Color.white;
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            foreach (KeyValuePair<string, Texture> pair in source.textures)
            {
                textures[pair.Key] = pair.Value;
            }
        }

        public Color color { get; set; }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            textures[propertyName] = texture;
        }

        public Texture GetTexture(string propertyName)
        {
            Texture texture;
            return textures.TryGetValue(propertyName, out texture) ? texture : null;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class TextAsset : Object
    {
        private readonly string content;

        internal TextAsset(string text)
        {
            content = text;
        }

        public string text { get { return content; } }
    }

    public sealed class Mesh : Object
    {
        private Vector2[] uvValue = new Vector2[0];

        /// <summary>
        /// A new mesh here starts with a unit box around the origin, whereas a new Unity mesh has
        /// bounds of zero size.
        /// </summary>
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);

        public Vector2[] uv
        {
            get { return (Vector2[])uvValue.Clone(); }
            set { uvValue = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
        }

        internal Mesh Copy()
        {
            Mesh copy = new Mesh();
            copy.name = name + " Instance";
            copy.bounds = bounds;
            copy.uvValue = (Vector2[])uvValue.Clone();
            return copy;
        }
    }

    public sealed class MeshFilter : Component
    {
        private Mesh shared;
        private bool instanced;

        public Mesh sharedMesh
        {
            get { return shared; }
            set
            {
                shared = value;
                instanced = false;
            }
        }

        // As in Unity, the first read gives this filter its own copy of the shared mesh.
        public Mesh mesh
        {
            get
            {
                if (!instanced || shared == null)
                {
                    shared = shared == null ? new Mesh() : shared.Copy();
                    instanced = true;
                }
                return shared;
            }
            set
            {
                shared = value;
                instanced = true;
            }
        }

        internal override void OnCloned()
        {
            instanced = false;
        }
    }

    public sealed class Light : Behaviour
    {
        public float intensity { get; set; } = 1;
    }

    public sealed class LensFlare : Behaviour
    {
        public float brightness { get; set; } = 1;
    }

    public sealed class GUIText : Behaviour
    {
        public string text { get; set; } = "";
    }

    public sealed class AudioClip : Object
    {
    }

    // Plays nothing: each sound is logged.
    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;

        // Logs "PlayOneShot <clip name> <volume>".
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log("PlayOneShot " + (clip == null ? "null" : clip.name) + " " + (volume * volumeScale).ToString(CultureInfo.InvariantCulture));
        }
    }

    // The scene gives a clip its length: animation.AddClip(new AnimationClip { length = 2 }, "jump").
    public sealed class AnimationClip : Object
    {
        public float length { get; set; } = 1;
    }

    public sealed class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; internal set; }
        public float speed { get; set; } = 1;
        public float time { get; set; }
        public bool enabled { get; set; }

        public float length { get { return clip.length; } }

        internal AnimationState Copy()
        {
            return (AnimationState)MemberwiseClone();
        }
    }

    // No curves are played: a clip only runs for its length divided by its speed. A clip the scene
    // did not add is made on first use, 1 s long.
    public sealed class Animation : Behaviour, IEnumerable
    {
        private List<AnimationState> states = new List<AnimationState>();

        public AnimationState this[string name] { get { return State(name); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            states.RemoveAll(s => s.name == newName);
            states.Add(new AnimationState { name = newName, clip = clip });
            if (clip.name == "")
            {
                clip.name = newName;
            }
        }

        public bool isPlaying { get { return states.Exists(s => s.enabled); } }

        // Stops the others; a clip already playing goes on from where it is.
        public bool Play(string name)
        {
            AnimationState state = State(name);
            foreach (AnimationState s in states)
            {
                if (s != state && s.enabled)
                {
                    s.enabled = false;
                    s.time = 0;
                }
            }
            state.enabled = true;
            // This always returns true here, because an unknown name makes a new clip, whereas
            // Unity's Play returns false when it has no clip of that name to play.
            return true;
        }

        /// <summary>
        /// This switches at once, as Play does, whereas Unity's CrossFade blends from the playing
        /// clips to this one over a fade time.
        /// </summary>
        public void CrossFade(string name)
        {
            Play(name);
        }

        public void Stop()
        {
            foreach (AnimationState s in states)
            {
                s.enabled = false;
                s.time = 0;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = states.Find(x => x.name == name);
            if (s != null)
            {
                s.enabled = false;
                s.time = 0;
            }
        }

        public void Rewind(string name)
        {
            State(name).time = 0;
        }

        /// <summary>
        /// This does nothing here, whereas Unity writes the animations' current state onto the
        /// object at this call.
        /// </summary>
        public void Sample()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return states.ToArray().GetEnumerator();
        }

        private AnimationState State(string name)
        {
            AnimationState s = states.Find(x => x.name == name);
            if (s == null)
            {
                AnimationClip made = new AnimationClip();
                made.name = name;
                AddClip(made, name);
                s = states[states.Count - 1];
            }
            return s;
        }

        internal void Advance(float deltaTime)
        {
            foreach (AnimationState s in states)
            {
                if (!s.enabled)
                {
                    continue;
                }
                s.time += deltaTime * s.speed;
                if (s.speed >= 0 ? s.time >= s.length : s.time <= 0)
                {
                    s.enabled = false;
                    s.time = 0;
                }
            }
        }

        internal override void OnCloned()
        {
            states = states.ConvertAll(s => s.Copy());
        }
    }
}
