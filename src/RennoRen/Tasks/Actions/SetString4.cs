/*
 * Formats the StringTable entry chosen by tableType and key with four values and stores the result
 * in saveAs. Each name in arg1 to arg4 is resolved on the agent blackboard, and all four lookups
 * run before any is checked. One missing value fails the action and leaves saveAs untouched.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;
using RennoRen;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetString4 : ActionTask<Blackboard>
    {
        public BBParameter<string> key;
        public StringTable.StringTableType tableType;
        public BBParameter<string> arg1;
        public BBParameter<string> arg2;
        public BBParameter<string> arg3;
        public BBParameter<string> arg4;
        public BBParameter<string> saveAs;

        protected override string info => $"{saveAs} = ({tableType}){key}({arg1}, {arg2}, {arg3}, {arg4})";

        protected override void OnExecute()
        {
            var variableObject1 = BlackboardUtils.FindValue(agent, arg1.value);
            var variableObject2 = BlackboardUtils.FindValue(agent, arg2.value);
            var variableObject3 = BlackboardUtils.FindValue(agent, arg3.value);
            var variableObject4 = BlackboardUtils.FindValue(agent, arg4.value);
            if (variableObject1 == null || variableObject2 == null || variableObject3 == null || variableObject4 == null) { EndAction(false); return; }

            // The out argument overwrites the initial true. A true result then becomes failure
            // through the negation passed to EndAction.
            bool exceptionCheck = true;
            saveAs.value = StringTableUtils.GetString(tableType, key.value, variableObject1, variableObject2, variableObject3, variableObject4, out exceptionCheck);
            EndAction(!exceptionCheck);
        }
    }
}
