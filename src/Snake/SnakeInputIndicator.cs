/*
 * Shows a swipe-direction hint over the game canvas. On enable it appears at its start position
 * and fades out after a delay. While enabled, it listens on the Game message channel for
 * UpdatePlayerDirection. Each direction event moves the hint to the first touch point, shifts it
 * back along the direction, and fires the matching arrow animator.
 */
using RennoRen;
using System.Collections;
using System.Collections.Generic;
using ParadoxNotion;
using UnityEngine;
using UnityEngine.UI;

namespace Snake
{
    public class SnakeInputIndicator : MonoBehaviour
    {
        public CanvasGroup canvasGroup;
        public float startTime;
        public float velocity;

        public Vector2 startPosition;

        public Animator[] animators;

        private MessageDispatchers delegates;

        private RectTransform rectTransform;
        private Vector2 offset;

        private void Awake()
        {
            rectTransform = (RectTransform)transform;

            // When PlatformDefines.iPhoneX() is true, every placement is raised by 19 units
            // through offset.
            if (PlatformDefines.iPhoneX())
            {
                offset.y += 19;
            }

            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
            {
                { "UpdatePlayerDirection", UpdatePlayerDirection }
            });
        }

        /// <summary>
        /// Starts fully visible at the start position and waits startTime seconds. It then lowers
        /// alpha by velocity per second, never below 0, and the loop keeps running after alpha
        /// reaches 0.
        /// </summary>
        private IEnumerator FadeOutAni()
        {
            canvasGroup.alpha = 1;
            rectTransform.anchoredPosition = startPosition + offset;

            animators[3].SetTrigger("Start");

            yield return new WaitForSeconds(startTime);

            while (true)
            {
                canvasGroup.alpha = Mathf.Max(canvasGroup.alpha - velocity * Time.deltaTime, 0);
                yield return null;
            }
        }

        private void OnEnable()
        {
            MessageDispatcher.Register("Game", delegates.Delegate);
            StartCoroutine(FadeOutAni());
        }

        private void OnDisable()
        {
            MessageDispatcher.UnRegister("Game", delegates.Delegate);
        }

        private void UpdatePlayerDirection(EventData eventData)
        {
            // Events with no touch on screen are ignored, because the position comes from the
            // first touch.
            if (Input.touchCount < 1)
            {
                return;
            }

            Vector3 normalizedDirection = ((EventData<Vector3>)eventData).value;

            Vector2 localPosition = Vector2.zero;

            RectTransform canvasRectTransform = (RectTransform)transform.parent;

            Touch _touch = Input.GetTouch(0);

            RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRectTransform, _touch.position, Camera.main, out localPosition);

            // Vertical wins over horizontal: y>0 picks 0, y<0 picks 1, x>0 picks 2 and x<0 picks
            // 3. A zero vector keeps 0.
            int index = 0;

            if (normalizedDirection.y > 0)
            {
                index = 0;
            }
            else if (normalizedDirection.y < 0)
            {
                index = 1;
            }
            else if (normalizedDirection.x > 0)
            {
                index = 2;
            }
            else if (normalizedDirection.x < 0)
            {
                index = 3;
            }

            animators[index].SetTrigger("On");

            // Places the hint 100 units behind the touch along the direction. With direction (1,0)
            // and a touch at (200,50), it lands at (100,50) plus offset.
            rectTransform.anchoredPosition = localPosition - new Vector2(normalizedDirection.x, normalizedDirection.y) * 100 + offset;
        }
    }
}
