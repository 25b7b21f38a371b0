/*
 * Exposes a UI Button as a context element. AddEvent routes the button's onClick to one stored
 * action, which receives this element as its argument. DoClick raises onClick from code exactly as
 * a real click would.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.UI;


namespace RennoRen
{
    public class ContextButton : ContextCompositor, IContextClickable, IContextInteractable
    {
        public Button button;

        protected UnityAction<ContextElement> callBack;

        public void AddEvent(UnityAction<ContextElement> action)
        {
            this.callBack = action;
            // The listener is added once; a later call only replaces the action it invokes.
            button.onClick.RemoveListener(this.CallBack);
            button.onClick.AddListener(this.CallBack);
        }

        public void DoClick()
        {
            button.onClick.Invoke();
        }

        public void CallBack()
        {
            // With no action set through AddEvent, a click does nothing.
            if(callBack != null)
            {
                this.callBack(this);
            }
        }
    }
}
