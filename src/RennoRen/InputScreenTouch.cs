/*
 * Polls the first touch every frame. When that touch begins away from UI, its screen position is
 * converted to a world point through the assigned camera and raised as onScreenTouch.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace RennoRen
{
    public class InputScreenTouch : MonoWeakSingleton<InputScreenTouch>
    {
        public Camera camera;

        public event Action<Vector3> onScreenTouch;

        private void Update()
        {
            // Touches over UI are ignored, so UI input is not also read as screen input.
            if (Input.touchCount > 0)
                if (!EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId)) // UGUI 사용하기 위해
                {
                    Touch _touch = Input.GetTouch(0);

                    // Only the Began phase raises the event, so each touch fires once; moved, held
                    // and ended phases are ignored.
                    switch (_touch.phase)
                    {
                        case TouchPhase.Began:
                            {
                                if (this.onScreenTouch != null)
                                {
                                    // The touch position has no depth, so the screen z is 0. For
                                    // an orthographic camera, the resulting x and y are the world
                                    // point under the finger.
                                    Vector3 position = camera.ScreenToWorldPoint(Input.GetTouch(0).position);
                                    this.onScreenTouch(position);
                                }
                                break;
                            }
                    }
                }
        }
    }
}
