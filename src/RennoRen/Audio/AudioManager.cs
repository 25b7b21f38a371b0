using UnityEngine;
using UnityEngine.Audio;

namespace RennoRen.Audio
{
    /// <summary>
    /// The scene's audio settings: the mixer whose snapshots graphs switch to, and the music and
    /// effect volumes (1 is full).
    /// </summary>
    public class AudioManager : MonoWeakSingleton<AudioManager>
    {
        public AudioMixer audioMixer;
        public float musicVolume = 1;
        public float fxVolume = 1;

        public static float MusicVolume { get { return Instance.musicVolume; } }
        public static float FxVolume { get { return Instance.fxVolume; } }

        /// <summary>
        /// Null when the mixer has no snapshot of that name.
        /// </summary>
        public static AudioMixerSnapshot GetAudioMixerSnapshot(string name)
        {
            return Instance.audioMixer.FindSnapshot(name);
        }
    }
}
