/*
 * Tests whether two string variables on the agent blackboard, found by the names in valueA and
 * valueB, hold the same text.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Condition
{
    [Category("★ RennoRen/Blackboard")]
    public class SimpleCheckString : ConditionTask<Blackboard>
    {
        public BBParameter<string> valueA;
        public BBParameter<string> valueB;

        protected override string info => valueA + " == " + valueB;

        /// <summary>
        /// 简单关系比较
        /// </summary>
        protected override bool OnCheck()
        {
            Variable<string> variableA = BlackboardUtils.FindVariable<string>(agent, valueA.value);
            Variable<string> variableB = BlackboardUtils.FindVariable<string>(agent, valueB.value);
            // Static string.Equals is ordinal and case-sensitive; two null values count as equal.
            return string.Equals(variableA.value, variableB.value);
        }
    }
}
