using UnityEngine;
using UnityEngine.UI;

namespace RennoRen
{
    /// <summary>
    /// Eases an image's fill toward fillAmount at speed per second; SetFillAmount jumps at once.
    /// </summary>
    public class ImageFillAmountFx : MonoBehaviour
    {
        public Image image;
        public float speed = 1;

        public float fillAmount { get; set; }

        public void SetFillAmount(float amount)
        {
            fillAmount = amount;
            image.fillAmount = amount;
        }

        private void Update()
        {
            image.fillAmount = Mathf.MoveTowards(image.fillAmount, fillAmount, speed * Time.deltaTime);
        }
    }
}
