/*
 * Removes, in place, the list element at the given index from a list held in a blackboard
 * variable, then ends the action with success.
 */
using System.Collections.Generic;
using UnityEngine;
using ParadoxNotion.Design;
using NodeCanvas.Framework;

namespace NodeCanvas.Tasks.Actions
{
    [Description("Remove an element from the target list")]
    [Category("✫ Blackboard/Lists")]
    public class RemoveElementAtFromList<T> : ActionTask
    {
        [BlackboardOnly, RequiredField] public BBParameter<List<T>> targetList;
        public BBParameter<int> targetIndex;


        protected override string info
        {
            get { return string.Format("Remove At {0} From {1}", targetIndex, targetList); }
        }


        protected override void OnExecute()
        {
            // RemoveAt shifts later items down, so [a, b, c] with index 1 gives [a, c]. An index
            // below 0, or at or above Count, throws, and EndAction is then never reached.
            targetList.value.RemoveAt(targetIndex.value);
            EndAction(true);
        }
    }
}
