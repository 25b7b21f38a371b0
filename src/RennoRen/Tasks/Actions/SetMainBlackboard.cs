/*
 * Stores whatever MainBlackboard.Get returns into the saveAs parameter and ends with success, so
 * later tasks have a handle to that blackboard.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Blackboard")]
    public class SetMainBlackboard : ActionTask<Blackboard>
    {
        public BBParameter<Blackboard> saveAs;

        protected override void OnExecute()
        {
            saveAs.value = MainBlackboard.Get();

            EndAction();
        }
    }
}
