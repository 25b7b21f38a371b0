/*
 * Places the snake's tail sprite at the last renderer point and feeds the tail direction to its
 * animator each frame; GameInit and Die show and hide it.
 */
using UnityEngine;

using RennoRen;
using ParadoxNotion;

namespace Snake
{
    public class SnakeTail2 : MonoBehaviour
    {
        private static readonly int ANIMATOR_DIRECTION_X = Animator.StringToHash("directionX");
        private static readonly int ANIMATOR_DIRECTION_Y = Animator.StringToHash("directionY");

        public Snake2 snake;
        public Animator animator;

        public void GameInit()
        {
            animator.gameObject.SetActive(true);
        }

        // 死亡
        public void Die()
        {
            animator.gameObject.SetActive(false);
        }

        public void OnUpdateRenderer()
        {
            // The tail follows the final entry of rendererPoints offset by rendererPosition, so
            // the array must hold at least one point.
            transform.localPosition = snake.rendererPosition + snake.rendererPoints[snake.rendererPoints.Length - 1];
        }

        private void LateUpdate()
        {
            if (animator.gameObject.activeSelf) {
                animator.SetFloat(ANIMATOR_DIRECTION_X, snake.rendererTailDirection.x);
                animator.SetFloat(ANIMATOR_DIRECTION_Y, snake.rendererTailDirection.y);
            }
        }
    }
}
