// Stand-in for the Unity engine's audio types the game uses (AudioSource, AudioClip). Values are kept; nothing is played.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        // True from Play until Stop: nothing is played, so nothing ever ends on its own.
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }
}
