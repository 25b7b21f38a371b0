/*
 * Turns the start of a single touch into a one-axis direction for onScreenTouch subscribers.
 * Initialize seeds the reference position. The class has no Update, so the owner must call
 * UpdateInput each frame. Each new tap is compared with the previous tap, on y when
 * isButtonVertical is set and on x otherwise, and then becomes the next reference.
 */
using System;
using UnityEngine;

namespace RennoRen
{
    public class InputSmartCrossButton : MonoWeakSingleton<InputSmartCrossButton>
    {
        public bool isButtonVertical;
        public Vector3 defaultTouchPosition;

        public event Action<Vector3> onScreenTouch;

        private Vector3 lastTouchPosition;

        public void Initialize()
        {
            lastTouchPosition = defaultTouchPosition;
        }

        public void UpdateInput()
        {
            // Only the first touch is examined, and it is dropped when it lies over a UI element.
            // With no subscriber the tap is ignored and lastTouchPosition stays as it was.
            if (Input.touchCount > 0 && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                Touch touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began && onScreenTouch != null)
                {
                    OnScreenTouch(Input.GetTouch(0).position);
                }
            }
        }

        private void OnScreenTouch(Vector3 position)
        {
            if (isButtonVertical)
            {
                // Example: previous tap y=500 and new tap y=300 give yDelta 200, so Down is sent.
                // Equal positions give 0 and fall to Up, and likewise to Right in the horizontal
                // branch.
                float yDelta = lastTouchPosition.y - position.y;
                if (yDelta > 0)
                {
                    OnClickDown();
                }
                else
                {
                    OnClickUp();
                }
            }
            else
            {
                float xDelta = lastTouchPosition.x - position.x;
                if (xDelta > 0)
                {
                    OnClickLeft();
                }
                else
                {
                    OnClickRight();
                }
            }

            // Storing the tap makes each direction relative to the tap before it, not to
            // defaultTouchPosition.
            lastTouchPosition = position;
        }

        public void OnClickLeft()
        {
            onScreenTouch(Vector3.left);
        }

        public void OnClickRight()
        {
            onScreenTouch(Vector3.right);
        }

        public void OnClickUp()
        {
            onScreenTouch(Vector3.up);
        }

        public void OnClickDown()
        {
            onScreenTouch(Vector3.down);
        }
    }
}
