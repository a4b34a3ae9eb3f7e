// Stand-in for the Unity engine: value types, assets, audio and animation.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static implicit operator Color(Vector4 v)
        {
            return new Color(v.x, v.y, v.z, v.w);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b) : this(r, g, b, 1)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    /// <summary>
    /// A blank placeholder image; only its name tells sprites apart.
    /// </summary>
    public class Sprite : Object
    {
    }

    /// <summary>
    /// A blank placeholder sound; only its name tells clips apart.
    /// </summary>
    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays nothing aloud: the music is on while isPlaying, and each one-shot is noted in
    /// Engine.sounds by its clip's name.
    /// </summary>
    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            Engine.sounds.Add(clip.name);
        }
    }

    public class Animator : Component
    {
        public float speed = 1;
    }
}
