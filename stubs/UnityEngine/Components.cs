// Stand-in for UnityEngine (Unity engine): Camera, Animator, AudioSource, CanvasGroup, SortingGroup, AudioMixer and EventSystem, keeping readable state (nothing is drawn or heard).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        // The first enabled Camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (var c in Scene.components)
                {
                    if (c is Camera cam && !cam.destroyed && cam.enabledFlag && cam.gameObject.activeInHierarchy && cam.gameObject.tag == "MainCamera")
                    {
                        return cam;
                    }
                }
                return null;
            }
        }

        public float aspect => (float)Screen.width / Screen.height;

        // Orthographic view: the screen spans 2 * orthographicSize world units in height; z is
        // the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographicSize;
            float halfWidth = halfHeight * aspect;
            var local = new Vector3(
                (position.x / Screen.width * 2 - 1) * halfWidth,
                (position.y / Screen.height * 2 - 1) * halfHeight,
                position.z);
            return transform.position + transform.rotation * local;
        }
    }

    // Parameters by name; a hash from StringToHash stands for the name it was made from. A
    // trigger is a bool parameter set true.
    public class Animator : Behaviour
    {
        private static readonly Dictionary<int, string> hashNames = new Dictionary<int, string>();
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (char c in name)
            {
                hash = (hash ^ c) * 16777619;
            }
            hashNames[(int)hash] = name;
            return (int)hash;
        }

        private static string NameOf(int id) => hashNames.TryGetValue(id, out var name) ? name : "#" + id;

        private T Get<T>(string name) => parameters.TryGetValue(name, out var value) && value is T t ? t : default(T);

        public void SetTrigger(string name) => parameters[name] = true;
        public void SetTrigger(int id) => SetTrigger(NameOf(id));
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetBool(int id, bool value) => SetBool(NameOf(id), value);
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetInteger(int id, int value) => SetInteger(NameOf(id), value);
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetFloat(int id, float value) => SetFloat(NameOf(id), value);
        public bool GetBool(string name) => Get<bool>(name);
        public bool GetBool(int id) => GetBool(NameOf(id));
    }

    // Plays from Play until Stop or until it is disabled or deactivated.
    public class AudioSource : Behaviour
    {
        private bool playing;

        public bool isPlaying => playing;

        public void Play()
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return;
            }
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }

        internal override void OnStateChanged()
        {
            if (!enabledState)
            {
                playing = false;
            }
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }
}

namespace UnityEngine.Rendering
{
    public class SortingGroup : Behaviour
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }
}

namespace UnityEngine.Audio
{
    // The host adds the snapshots; TransitionTo makes one its mixer's current snapshot.
    public class AudioMixer : Object
    {
        public List<AudioMixerSnapshot> snapshots = new List<AudioMixerSnapshot>();
        public AudioMixerSnapshot currentSnapshot;

        public AudioMixerSnapshot FindSnapshot(string name)
        {
            foreach (var s in snapshots)
            {
                if (s != null && s.name == name)
                {
                    return s;
                }
            }
            return null;
        }
    }

    public class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer;

        public void TransitionTo(float timeToReach)
        {
            if (audioMixer != null)
            {
                audioMixer.currentSnapshot = this;
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    // current is the last EventSystem enabled; a pointer is over a game object while the host's
    // tap of that finger lands on UI.
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; set; }

        public bool IsPointerOverGameObject(int pointerId) => Input.OnUI(pointerId);

        private void OnEnable()
        {
            current = this;
        }

        private void OnDisable()
        {
            if (current == this)
            {
                current = null;
            }
        }
    }
}
