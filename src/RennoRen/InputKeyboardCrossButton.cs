/*
 * Turns held arrow keys into "InputCrossButton" direction events on the "Game" channel, but only
 * after an "ActivateInput" event has switched input on. Awake builds the event-name-to-handler
 * table. OnEnable hands it to the dispatcher and OnDisable withdraws it, so the flag only changes
 * while the component is enabled.
 */
using UnityEngine;
using System;

namespace RennoRen
{
    public class InputKeyboardCrossButton : MonoBehaviour
    {
        MessageDispatchers delegates;

        bool activateInput;

        void Awake()
        {
            delegates = new MessageDispatchers(new System.Collections.Generic.Dictionary<string, MessageDispatcher.EventDelegate>
            {
                {
                    "ActivateInput",
                    ActivateInput
                }
            });
        }

        void OnEnable()
        {
            MessageDispatcher.Register("Game", delegates.Delegate);
        }

        void OnDisable()
        {
            MessageDispatcher.UnRegister("Game", delegates.Delegate);
        }

        void ActivateInput(ParadoxNotion.EventData eventData)
        {
            // The cast expects an EventData<bool> payload; a payload of any other type throws
            // InvalidCastException.
            activateInput = ((ParadoxNotion.EventData<bool>)eventData).value;
        }

        private void Update()
        {
            // Each key is checked on its own. Holding Up and Right together sends two events in
            // one frame, and a held key sends again every frame, not once per press.
            if (activateInput)
            {
                if (Input.GetKey(KeyCode.UpArrow))
                {
                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.up));
                }
                if (Input.GetKey(KeyCode.DownArrow))
                {
                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.down));
                }
                if (Input.GetKey(KeyCode.LeftArrow))
                {
                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.left));
                }
                if (Input.GetKey(KeyCode.RightArrow))
                {
                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.right));
                }
            }
        }
    }
}
