/*
 * Sets the On state of the music and effects volume button animators from AudioManager, once in
 * Awake and again whenever either public method is called.
 */
using RennoRen.Audio;
using UnityEngine;
using UnityEngine.UI;

namespace Snake
{
    public class SnakeSoundButtonToggler : MonoBehaviour
    {
        public GameObject musicVolumeButtonObj;
        public GameObject fxVolumeButtonObj;

        public void Awake()
        {
            ToggleMusicVolumeButton();
            ToggleFxVolumeButton();
        }

        public void ToggleMusicVolumeButton()
        {
            // Any volume below 1 shows the button as off.
            musicVolumeButtonObj.GetComponent<Animator>().SetBool("On", AudioManager.MusicVolume >= 1);
        }

        public void ToggleFxVolumeButton()
        {
            fxVolumeButtonObj.GetComponent<Animator>().SetBool("On", AudioManager.FxVolume >= 1);
        }
    }
}
