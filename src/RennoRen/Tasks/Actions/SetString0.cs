/*
 * Looks up the blackboard variable named by arg0 and stores its ToString text into saveAs. When no
 * value is found, the action fails and saveAs keeps its previous value.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetString0 : ActionTask<Blackboard>
    {
        public BBParameter<string> arg0;
        public BBParameter<string> saveAs;

        protected override string info => $"{saveAs} = {arg0}";

        protected override void OnExecute()
        {
            var variableObject = BlackboardUtils.FindValue(agent, arg0.value);
            if (variableObject == null) { EndAction(false); return; }

            saveAs.value = variableObject.ToString();
            EndAction();
        }
    }
}
