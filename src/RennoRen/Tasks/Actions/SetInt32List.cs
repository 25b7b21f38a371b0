/*
 * Applies one arithmetic operation, with the same operand valueB, to every element of an integer
 * list on the agent blackboard. The list is named by valueA and is changed in place.
 */
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Design;
using System.Collections.Generic;
using UnityEngine;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetInt32List : ActionTask<Blackboard>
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
            var valueAVariable = agent.GetOrCreateVariable<List<int>>(valueA.value);

            if (valueAVariable == null)
            {
                Debug.LogError($"[Blackboard] Null variableA founded in {valueA.value}in {agent.name}");
                EndAction(false);
                return;
            }

            // Each element is replaced in turn: [1, 2, 3] with valueB 10 and an adding operation
            // becomes [11, 12, 13]. An empty list stays as it is, and the action still succeeds.
            for (int i = 0; i < valueAVariable.value.Count; ++i)
            {
                valueAVariable.value[i] = OperationTools.Operate(valueAVariable.value[i], valueB.value, Operation);
            }

            EndAction();
        }
    }
}
