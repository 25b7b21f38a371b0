    /*
     * Shows a loading bar that fills over at least minTime seconds and closes only after a
     * FinishLoading message has also arrived on the channel named by category. Each frame, Update
     * turns the time since enabling into a 0..1 value and draws it as a percentage. When both
     * conditions hold, it triggers the Disappear animation and invokes onDone once.
     */
    using RennoRen;
    using ParadoxNotion;
    using System.Collections.Generic;
    using TMPro;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    namespace Snake
    {
        public class LoadingBarUI : MonoBehaviour
        {
            public  string             category;
            private MessageDispatchers delegates;
            
            public Animator           animator;
            public TextMeshProUGUI    text;
            public Slider             slider;

            public UnityEvent onDone;

            public float  minTime = 1;
            private bool  isDone;
            private float beginTime;

            private void Update()
            {
                float progress = Mathf.Min(Time.time - beginTime, minTime) / minTime;

                // Resetting isDone makes the close fire only once while Update keeps running; a
                // FinishLoading message that arrives early simply waits until the bar is full.
                if (progress >= 1 && isDone)
                {
                    isDone = false;
                    animator.SetTrigger("Disappear");
                    onDone.Invoke();
                }

                SetProgress(progress);
            }

            private void SetProgress(float progress)
            {
                // Shown with one decimal place: a progress of 0.5 appears as "50.0%".
                text.text = string.Format("{0:F1}%", progress * 100);
                if (slider != null)
                {
                    slider.value = progress;
                }
            }

            private void OnEnable()
            {
                isDone = false;
                text.text        = "0";
                beginTime        = Time.time;
                // A new dispatcher is built on every enable, and OnDisable unregisters that same
                // instance, so each registration is paired with its removal.
                delegates = new MessageDispatchers(
                    new Dictionary<string, MessageDispatcher.EventDelegate>
                    {
                        { "FinishLoading", OnFinishLoading },
                    });
                MessageDispatcher.Register($"{category}", delegates.Delegate);
            }

            private void OnDisable()
            {
                MessageDispatcher.UnRegister($"{category}", delegates.Delegate);
            }

            public void OnFinishLoading(EventData eventData)
            {
                isDone = true;
            }
        }
    }
