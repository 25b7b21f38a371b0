using ParadoxNotion;
using UnityEngine;
using UnityEngine.UI;

namespace RennoRen
{ 
    //eng Text UI component context element class
    //kor 텍스트 UI 컴포넌트를 컨텍스트 엘리먼트 객체 내부에 가진 놈입니다 
    public class ContextText : ContextCompositor, IContextText
    {
        //eng Text UI 
        //kor 텍스트 UI 
        public Text textUGUI;


        /// <summary>
        /// text 를 설정합니다
        /// </summary>
        /// <param name="text">text</param>
        public void SetText(string text)
        {
            // This replaces the whole text.
            textUGUI.text = text;
        }

        /// <summary>
        /// text 를 얻습니다.
        /// </summary>
        /// <returns>text</returns>
        public string GetText()
        {
            return textUGUI.text;
        }
    }
}
