/*
 * Compares two int variables on the agent blackboard with checkType. The parameters hold variable
 * names, and the variables are looked up on every check.
 */
using ParadoxNotion;
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Condition
{
    [Category("★ RennoRen/Blackboard")]
    public class SimpleCheckInt32 : ConditionTask<Blackboard>
    {
        public BBParameter<string> valueA;
        public ParadoxNotion.CompareMethod checkType;
        public BBParameter<string> valueB;

        protected override string info => valueA + OperationTools.GetCompareString(checkType) + valueB;

        /// <summary>
        /// 简单关系比较
        /// </summary>
        protected override bool OnCheck()
        {
            Variable<int> variableA = BlackboardUtils.FindVariable<int>(agent, valueA.value);
            Variable<int> variableB = BlackboardUtils.FindVariable<int>(agent, valueB.value);
            // For variables "hp" = 3 and "maxHp" = 10 with LessThan, this returns true.
            return OperationTools.Compare(variableA.value, variableB.value, checkType);
        }
    }
}
