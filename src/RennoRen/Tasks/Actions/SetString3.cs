/*
 * Builds a string from the StringTable entry chosen by tableType and key, fills it with three
 * values, and stores the result in saveAs. The three values are looked up on the agent blackboard
 * by the names in arg1 to arg3. If any of them is missing, the action fails before the table is
 * read.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;
using RennoRen;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetString3 : ActionTask<Blackboard>
    {
        public BBParameter<string> key;
        public StringTable.StringTableType tableType;
        public BBParameter<string> arg1;
        public BBParameter<string> arg2;
        public BBParameter<string> arg3;
        public BBParameter<string> saveAs;

        protected override string info => $"{saveAs} = ({tableType}){key}({arg1}, {arg2}, {arg3})";

        protected override void OnExecute()
        {
            var variableObject1 = BlackboardUtils.FindValue(agent, arg1.value);
            var variableObject2 = BlackboardUtils.FindValue(agent, arg2.value);
            var variableObject3 = BlackboardUtils.FindValue(agent, arg3.value);

            if (variableObject1 == null || variableObject2 == null || variableObject3 == null) { EndAction(false); return; }

            bool exceptionCheck = true;
            saveAs.value = StringTableUtils.GetString(tableType, key.value, variableObject1, variableObject2, variableObject3, out exceptionCheck);
            // A true exceptionCheck from GetString makes the action fail, yet saveAs has already
            // taken the returned string by then.
            EndAction(!exceptionCheck);
        }
    }
}
