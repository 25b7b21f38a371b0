using ParadoxNotion;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RennoRen
{ 
    //eng Represents context image
    //kor 컨텍스트 이미지를 표현하는 클래스입니다
    public class ContextImage : ContextCompositor, IContextImage
    {
        //eng Image component
        //kor 이미지 컴포넌트
        public Image image;

        //eng Event invoked when the sprite changes
        //kor 스프라이트 변경 시 호출되는 이벤트
        public UnityEvent onChangedSprite;

        /// <summary>
        /// 스프라이트를 설정합니다
        /// </summary>
        /// <param name="sprite">Sprite</param>
        public void SetSprite(Sprite sprite)
        {
            image.sprite = sprite;
            // This is invoked after the assignment, so listeners see the new sprite. It fires even
            // when the same sprite is set again.
            onChangedSprite.Invoke();
        }
    }
}
