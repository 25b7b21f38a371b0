/*
 * Draws the snake's body as a line from Snake2's render points. OnUpdateRenderer copies the
 * head-relative points and moves this object to the interpolated head so the line lands in place.
 * Update keeps the width at the body diameter times the world y scale, and GameInit and Die show
 * and hide the line.
 */
using ParadoxNotion;
using ParadoxNotion.Services;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Snake
{
    public class SnakeBody2 : MonoBehaviour
    {
        private static readonly int ANIMATOR_DIE = Animator.StringToHash("die");

        public Snake2 snake;
        public RennoRen.VectorLine3D line;

        public void GameInit()
        {
            line.enabled = true;
        }

        public void Die()
        {
            line.enabled = false;
        }

        public void OnUpdateRenderer()
        {
            line.points = snake.rendererPoints;
            transform.localPosition = snake.rendererPosition;
        }

        private void Update()
        {
            line.width = snake.customData.Diameter * transform.lossyScale.y;
        }
    }
}
