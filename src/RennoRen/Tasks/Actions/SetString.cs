/*
 * Assigns valueB to a string variable on the agent blackboard, creating the variable if it is
 * absent. valueA holds the variable's name, not the text to store. If no variable comes back, an
 * error is logged and the action fails.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetString : ActionTask<Blackboard>
    {
        public BBParameter<string> valueA;
        public BBParameter<string> valueB;



        protected override string info
        {
            get { return $"{valueA} = {valueB}"; }
        }

        protected override void OnExecute()
        {
            var valueAVariable = agent.GetOrCreateVariable<string>(valueA.value);

            if (valueAVariable == null)
            {
                Debug.LogError($"[Blackboard] Null variableA founded in {valueA.value}in {agent.name}");
                EndAction(false);
                return;
            }

            valueAVariable.value = valueB.value;

            EndAction();
        }
    }
}
