/*
 * Turns four direction button presses into one onClickButton event that carries a unit direction
 * vector. Callers subscribe once and do not need to handle each button separately.
 */
using System;
using UnityEngine;

namespace RennoRen
{
    public class InputCrossButton : MonoWeakSingleton<InputCrossButton>
    {
        public event Action<Vector3> onClickButton;

        public void Start()
        {

        }

        public void OnClickLeft()
        {
            this.OnClickButton(Vector2.left);
        }

        public void OnClickRight()
        {
            this.OnClickButton(Vector2.right);
        }

        public void OnClickUp()
        {
            this.OnClickButton(Vector2.up);
        }

        public void OnClickDown()
        {
            this.OnClickButton(Vector2.down);
        }

        /// <summary>
        /// The Vector2 converts implicitly to the event's Vector3 with z set to 0, so left arrives
        /// as (-1, 0, 0).
        /// </summary>
        private void OnClickButton(Vector2 direction)
        {
            // With no subscribers the event is null, and the press is dropped.
            if (this.onClickButton != null)
            {
                this.onClickButton(direction);
            }
        }
    }

}
