// Stand-in for Unity's art and device components as plain holders (no rendering or sound):
// Sprite, Texture/Texture2D, Material, Shader, Renderer, MeshRenderer, SpriteRenderer, Light,
// Animator, AudioClip, AudioSource.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public sealed class Sprite : Object
    {
    }

    public sealed class Shader : Object
    {
        public static Shader Find(string name)
        {
            // Any name gives a new Shader here, even a name no shader has, whereas Unity's
            // Shader.Find gives null for a shader it cannot find.
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            mainTexture = source.mainTexture;
            name = source.name;
            foreach (KeyValuePair<string, Color> kv in source.colors)
            {
                colors[kv.Key] = kv.Value;
            }
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            Color c;
            return colors.TryGetValue(name, out c) ? c : Color.white;
        }
    }

    public class Renderer : Component
    {
        [SerializeField]
        bool m_Enabled = true;
        [SerializeField]
        Material m_Material;
        bool instanced;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public Material sharedMaterial
        {
            get { return m_Material; }
            set { m_Material = value; }
        }

        // Unity hands each renderer its own copy of the shared material on first use.
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    m_Material = m_Material != null ? new Material(m_Material) : new Material((Shader)null);
                    instanced = true;
                }
                return m_Material;
            }
            set
            {
                m_Material = value;
                instanced = true;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public sealed class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
    }

    public sealed class AudioClip : Object
    {
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;

        public void Play()
        {
        }

        public void PlayDelayed(float delay)
        {
            // The delay is ignored here, whereas Unity starts the clip only after that many
            // seconds.
            Play();
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Stop()
        {
        }
    }
}
