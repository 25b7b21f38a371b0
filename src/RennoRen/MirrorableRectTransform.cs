/*
 * Each frame copies the target's world position and rect size onto this object's RectTransform;
 * nothing happens while targetRect is unset.
 */
using UnityEngine;

namespace RennoRen
{
    public class MirrorableRectTransform : MonoBehaviour
    {
        public RectTransform targetRect;

        RectTransform _rectTransform;
        public RectTransform rectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

        void Update()
        {
            if (targetRect != null)
            {
                rectTransform.position = targetRect.position;
                // The rect size equals sizeDelta only when this object's anchors meet at one
                // point.
                rectTransform.sizeDelta = new Vector2(targetRect.rect.width, targetRect.rect.height);
            }
        }
    }
}
