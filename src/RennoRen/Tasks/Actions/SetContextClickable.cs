/*
 * Attaches a click handler to a context element found from the agent. The handler raises a named
 * event either on this task's graph or globally to all graph owners. The action ends with success
 * at once, whether or not the element found is clickable.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Context")]
    public class SetContextClickable : ActionTask
    {
        public BBParameter<string> elementName;
        public ContextSearchingType searchingType;
        public BBParameter<string> eventName;
        public bool sendGlobal;

        protected override string info => $"{elementName}.onClick += {(sendGlobal ? "(Global)" : string.Empty)}{eventName}";

        protected override void OnExecute()
        {
            ContextElement contextElement = ContextElement.FindElement(agent.GetComponent<ContextElement>(), elementName.value, searchingType);
            IContextClickable clickable = contextElement as IContextClickable;
            if (clickable != null)
            {
                if (sendGlobal)
                {
                    // Each run adds one more handler, so two runs make one click send the event
                    // twice. The handler reads eventName only when the click happens, so a later
                    // change to that value affects handlers already attached.
                    clickable.AddEvent((sender) =>
                    {
                        GraphOwner.SendGlobalEvent(eventName.value, sender);
                    });
                }
                else
                {
                    clickable.AddEvent((sender) =>
                    {
                        this.SendEvent(eventName.value, sender);
                    });
                }
            }

            EndAction();
        }
    }
}
