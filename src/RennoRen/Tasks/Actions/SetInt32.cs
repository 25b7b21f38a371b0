/*
 * Applies an arithmetic operation to an integer variable on the agent blackboard whose name is
 * held in valueA, uses valueB as the second operand, and stores the result back.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetInt32 : ActionTask<Blackboard>
    {
        public BBParameter<string> valueA;
        public OperationMethod Operation;
        public BBParameter<int> valueB;



        protected override string info
        {
            get { return valueA + OperationTools.GetOperationString(Operation) + valueB; }
        }



        protected override void OnExecute()
        {
            var valueAVariable = agent.GetOrCreateVariable<int>(valueA.value);

            if (valueAVariable == null)
            {
                Debug.LogError($"[Blackboard] Null variableA founded in {valueA.value}in {agent.name}");
                EndAction(false);
                return;
            }

            // The stored value is the left operand: with 7 stored, valueB 3 and a multiplying
            // operation, the variable becomes 21.
            valueAVariable.value = OperationTools.Operate(valueAVariable.value, valueB.value, Operation);

            EndAction();
        }
    }
}
