/*
 * Removes a run of consecutive elements, in place, from a list held in a blackboard variable, then
 * ends the action with success.
 */
using System.Collections.Generic;
using UnityEngine;
using ParadoxNotion.Design;
using NodeCanvas.Framework;

namespace NodeCanvas.Tasks.Actions
{
    [Category("✫ Blackboard/Lists")]
    [Description("Remove an element from the target list")]
    public class RemoveElementRangeFromList<T> : ActionTask
    {
        [RequiredField, BlackboardOnly] public BBParameter<List<T>> targetList;
        public BBParameter<int> startIndex;
        public BBParameter<int> count;


        protected override string info
        {
            get { return string.Format("Remove Range({0}, {1}) From {2}", startIndex, count, targetList); }
        }


        protected override void OnExecute()
        {
            // With five items, start 1 and count 2 remove indices 1 and 2 and leave three items. A
            // negative argument, or start plus count above Count, throws before EndAction.
            targetList.value.RemoveRange(startIndex.value, count.value);
            EndAction(true);
        }
    }
}
