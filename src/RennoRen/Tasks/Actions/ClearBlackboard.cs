/*
 * Clears a blackboard that is stored as a variable on the agent blackboard under the name in
 * target. GetOrCreateVariable creates that variable first if it is absent.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class ClearBlackboard : ActionTask<Blackboard>
    {
        public BBParameter<string> target;

        protected override void OnExecute()
        {
            var blackboard = agent.GetOrCreateVariable<Blackboard>(target.value).value;
            blackboard.ClearBlackboard();

            EndAction();
        }
    }
}
