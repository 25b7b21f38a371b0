/*
 * Drives the splash screen. Start activates Google Play Games, and enabling shows the app version
 * and subscribes to the Splash message channel. A NeedUpdate message replaces the loading and
 * version views with a forced-update popup, whose button opens the URL carried by the message.
 */
using ParadoxNotion;
using RennoRen;
using RennoRen.Audio;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using PlayFab.Json;

namespace Snake
{
    public class SplashUI : MonoBehaviour
    {
        public GameObject loading;
        public GameObject version;
        public GameObject popupForceUpdate;

        public TextMeshProUGUI textVersion;

        private string appDownloadUrl;

        private MessageDispatchers delegates;

        public void Start()
        {
            GooglePlayGamesApi.Activate();
        }

        private void OnEnable()
        {
            textVersion.text = string.Format("v{0}", ApplicationSettings.Instance.version);

            // A new dispatcher is built on each enable, and OnDisable unregisters that same
            // instance.
            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
            {
                { "NeedUpdate", OnNeedUpdate }
            });

            MessageDispatcher.Register("Splash", delegates.Delegate);
        }

        private void OnDisable()
        {
            MessageDispatcher.UnRegister("Splash", delegates.Delegate);
        }

        public void OnNeedUpdate(EventData eventData)
        {
            appDownloadUrl = ((EventData<string>)eventData).value;

            loading.SetActive(false);
            version.SetActive(false);
            popupForceUpdate.SetActive(true);
        }

        public void OnDownloadApp()
        {
            // Opens the URL stored by OnNeedUpdate, which is unset until that message arrives.
            Application.OpenURL(appDownloadUrl);
        }
    }
}
