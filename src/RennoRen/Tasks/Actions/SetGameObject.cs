/*
 * Copies a GameObject from a blackboard parameter into a variable on the agent blackboard named by
 * key, creating that variable if it is absent. If no variable comes back, an error is logged and
 * the action fails.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetGameObject : ActionTask<Blackboard>
    {
        public BBParameter<string> key;
        [BlackboardOnly]
        public BBParameter<GameObject> value;

        protected override string info
        {
            get { return $"{key} = {value}"; }
        }

        protected override void OnExecute()
        {
            var targetVariable = agent.GetOrCreateVariable<GameObject>(key.value);

            if (targetVariable == null)
            {
                Debug.LogError($"[Blackboard] Null variableA founded in {key.value}in {agent.name}");
                EndAction(false);
                return;
            }

            // Only the reference is copied, so both variables then point at the same GameObject.
            targetVariable.value = value.value;

            EndAction();
        }
    }
}
