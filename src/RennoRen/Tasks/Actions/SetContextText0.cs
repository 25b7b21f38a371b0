/*
 * Writes the text form of a blackboard variable, named by arg0, into a context element found from
 * the agent. If no variable is found, the action ends with success and the text is left unchanged.
 * An element that cannot take text is logged as an error.
 */
using UnityEngine;
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Context")]
    public class SetContextText0 : ActionTask
    {
        public BBParameter<string> elementName;
        public ContextSearchingType searchingType;
        public BBParameter<string> arg0;

        protected override string info => $"{elementName}.text = {arg0}";

        protected override void OnExecute()
        {
            // The element lookup runs before the variable check, so the search happens even when
            // nothing ends up being written.
            ContextElement contextElement = ContextElement.FindElement(agent.GetComponent<ContextElement>(), elementName.value, searchingType);
            var blackboard = agent.GetComponent<Blackboard>();
            var variableObject = BlackboardUtils.FindValue(blackboard, arg0.value);
            if (variableObject == null) { EndAction(); return; }

            // A null lookup result also fails this cast and so reaches the error log.
            IContextText text = contextElement as IContextText;
            if (text != null)
            {
                text.SetText(variableObject.ToString());
            }
            else
            {
                Debug.LogError($"[Context] {elementName.value} is not exist");
            }

            EndAction();
        }
    }
}
