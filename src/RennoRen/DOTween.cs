using System;
using System.Collections;
using TMPro;
using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// Small tweens run as coroutines on this object: counting a number up on its text, and flying
    /// this object between two others.
    /// </summary>
    public class DOTween : MonoBehaviour
    {
        /// <summary>
        /// After the delay, the text shows the number going from one value to the other over time,
        /// then onComplete is called.
        /// </summary>
        public void Counting(int from, int to, float time, float delay = 0, Action onComplete = null)
        {
            StopAllCoroutines();
            StartCoroutine(CountingRoutine(from, to, time, delay, onComplete));
        }

        private IEnumerator CountingRoutine(int from, int to, float time, float delay, Action onComplete)
        {
            SetText(from);
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
            float beginTime = Time.time;
            float progress = 0;
            while (progress < 1)
            {
                yield return null;
                progress = time > 0 ? Mathf.Min((Time.time - beginTime) / time, 1) : 1;
                SetText(Mathf.RoundToInt(Mathf.Lerp(from, to, progress)));
            }
            if (onComplete != null)
            {
                onComplete();
            }
        }

        private void SetText(int value)
        {
            GetComponent<TextMeshProUGUI>().text = value.ToString();
        }

        /// <summary>
        /// After the delay, this object moves from one object's position to the other's at speed
        /// units per second, then onArrive gets the destination and this object.
        /// </summary>
        public void Move(GameObject from, GameObject to, float speed, float delay, Action<GameObject, GameObject> onArrive)
        {
            StartCoroutine(MoveRoutine(from, to, speed, delay, onArrive));
        }

        private IEnumerator MoveRoutine(GameObject from, GameObject to, float speed, float delay, Action<GameObject, GameObject> onArrive)
        {
            transform.position = from.transform.position;
            if (delay > 0)
            {
                yield return new WaitForSeconds(delay);
            }
            while (transform.position != to.transform.position)
            {
                yield return null;
                transform.position = Vector3.MoveTowards(transform.position, to.transform.position, speed * Time.deltaTime);
            }
            if (onArrive != null)
            {
                onArrive(to, gameObject);
            }
        }
    }
}
