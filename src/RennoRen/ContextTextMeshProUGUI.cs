using TMPro;
using UnityEngine;

namespace RennoRen
{
    //eng Class representing TextMeshProUGUI context componet
    //kor TextMeshProUGUI 컨텍스트 컴포넌트를 표현하는 클래스입니다
    public class ContextTextMeshProUGUI : ContextCompositor, IContextText
    {
        public TextMeshProUGUI textMeshProUGUI;

        public void SetText(string text)
        {
            textMeshProUGUI.text = text;
        }

        public string GetText()
        {
            return textMeshProUGUI.text;
        }
    }
}
