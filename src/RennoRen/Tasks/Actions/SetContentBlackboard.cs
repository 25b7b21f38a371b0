/*
 * Stores whatever ContentBlackboard.Get returns into the saveAs parameter and ends with success,
 * so later tasks can reach that blackboard through it.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetContentBlackboard : ActionTask<Blackboard>
    {
        public BBParameter<Blackboard> saveAs;

        protected override void OnExecute()
        {
            saveAs.value = ContentBlackboard.Get();

            EndAction();
        }
    }
}
