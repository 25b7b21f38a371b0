using System.Collections;
using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// A wheel spun about z that slows evenly and stops at a given angle.
    /// </summary>
    public class UIWheel : MonoBehaviour
    {
        /// <summary>
        /// Starts at initialTorque degrees per second and turns the extra full turns plus what is
        /// left to desiredAngle, decelerating evenly to stop there.
        /// </summary>
        public void Simulation(float initialTorque, float desiredAngle, int additionalRotationCount)
        {
            StopAllCoroutines();
            float current = transform.localEulerAngles.z;
            float distance = additionalRotationCount * 360 + Mathf.Repeat(desiredAngle - current, 360);
            StartCoroutine(Spin(current, distance, Mathf.Abs(initialTorque)));
        }

        private IEnumerator Spin(float start, float distance, float speed)
        {
            float deceleration = distance > 0 ? speed * speed / (2 * distance) : 0;
            float turned = 0;
            while (turned < distance && speed > 0)
            {
                yield return null;
                turned = Mathf.Min(turned + speed * Time.deltaTime, distance);
                speed -= deceleration * Time.deltaTime;
                transform.localEulerAngles = new Vector3(0, 0, start + turned);
            }
            transform.localEulerAngles = new Vector3(0, 0, start + distance);
        }
    }
}
