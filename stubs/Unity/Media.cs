// Stand-in for Unity's rendering, sound and animation components and assets. Nothing is drawn or
// heard: each keeps what the scripts set or ask, so a scene's state can be read back.

namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material[] materials = new Material[0];
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUISkin : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip of the last CrossFade.</summary>
        public string crossFadedTo;

        public void CrossFade(string animation) { crossFadedTo = animation; }
    }

    public class ParticleSystem : Component
    {
        public float time;

        /// <summary>Advances the system by t seconds.</summary>
        public void Simulate(float t) { time += t; }
    }
}
