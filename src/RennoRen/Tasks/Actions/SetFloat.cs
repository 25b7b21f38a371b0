/*
 * Applies an arithmetic operation to a float variable on the agent blackboard whose name is held
 * in valueA, uses valueB as the second operand, and writes the result back.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetFloat : ActionTask<Blackboard>
    {
        public BBParameter<string> valueA;
        public OperationMethod Operation;
        public BBParameter<float> valueB;



        protected override string info
        {
            get { return valueA + OperationTools.GetOperationString(Operation) + valueB; }
        }



        protected override void OnExecute()
        {
            var valueAVariable = agent.GetOrCreateVariable<float>(valueA.value);

            if (valueAVariable == null)
            {
                Debug.LogError($"[Blackboard] Null variableA founded in {valueA.value}in {agent.name}");
                EndAction(false);
                return;
            }

            // The stored value is the left operand: with 5 stored, valueB 2 and a subtracting
            // operation, the variable becomes 3.
            valueAVariable.value = OperationTools.Operate(valueAVariable.value, valueB.value, Operation);

            EndAction();
        }
    }
}
