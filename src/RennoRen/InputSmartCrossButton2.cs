/*
 * Turns taps into "InputCrossButton" events on the axis perpendicular to the last direction
 * reported by an "UpdatePlayerDirection" event. When that direction has y of zero, a tap above or
 * below the reference point sends Up or Down. Otherwise a tap to the right or left sends Right or
 * Left. The reference point is whatever tap position was stored when the latest direction update
 * arrived. Before "ActivateInput" switches input on, a tap only seeds the stored tap position from
 * startPosition.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;

namespace RennoRen
{
    public class InputSmartCrossButton2 : MonoBehaviour
    {
        public Vector2 startPosition;

        MessageDispatchers delegates;

        bool activateInput;

        Vector3 touchPosition;
        Vector3 lastTouchPosition;
        Vector3 lastDirection;

        void Awake()
        {
            delegates = new MessageDispatchers(new System.Collections.Generic.Dictionary<string, MessageDispatcher.EventDelegate>
            {
                {
                    "ActivateInput",
                    ActivateInput
                },
                {
                    "UpdatePlayerDirection",
                    UpdatePlayerDirection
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
            activateInput = ((ParadoxNotion.EventData<bool>)eventData).value;
        }

        void UpdatePlayerDirection(ParadoxNotion.EventData eventData)
        {
            lastDirection = ((ParadoxNotion.EventData<Vector3>)eventData).value;
            // Copying touchPosition here makes the most recent tap, or the seeded start point if
            // none has come since, the origin for measuring the next tap.
            lastTouchPosition = touchPosition;
        }

        // Update is called once per frame
        void Update()
        {
            // Only the Began phase of the first touch counts, so holding or dragging a finger
            // sends nothing.
            if (Input.touchCount > 0)
            {
                Touch touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began)
                {
                    if (activateInput)
                    {
                        // Taps landing on UI are skipped so buttons do not steer.
                        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(touch.fingerId))// Touch Ground
                        {
                            touchPosition = Input.GetTouch(0).position;
                            Vector3 direction = touchPosition - lastTouchPosition;
                            // lastDirection starts at zero, so the vertical branch is used until a
                            // direction update arrives. Example: lastDirection (1,0,0), reference
                            // (400,300), tap (420,500) gives direction y 200 and sends Up. A tap
                            // at the same y sends nothing, because zero matches neither test.
                            if (lastDirection.y == 0)
                            {
                                if (direction.y > 0)
                                {
                                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.up));
                                }
                                else if (direction.y < 0)
                                {
                                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.down));
                                }
                            }
                            else
                            {
                                if (direction.x > 0)
                                {
                                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.right));
                                }
                                else if (direction.x < 0)
                                {
                                    MessageDispatcher.Dispatch("Game", new ParadoxNotion.EventData<Vector3>("InputCrossButton", Vector3.left));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Screen.width / 2 is integer division, so a width of 1081 adds 540.
                        // startPosition is therefore a pixel offset from the screen centre. It
                        // takes effect as the origin only once a direction update copies it into
                        // lastTouchPosition.
                        touchPosition = startPosition;
                        touchPosition.x += Screen.width / 2;
                        touchPosition.y += Screen.height / 2;
                    }
                }
            }
        }
    }
}
