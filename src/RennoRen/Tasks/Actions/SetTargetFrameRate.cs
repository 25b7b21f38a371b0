/*
 * Sets Application.targetFrameRate from a blackboard value and ends with success at once; a value
 * of -1 requests the platform's default rate.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ParadoxNotion.Design;
using NodeCanvas.Framework;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Application")]
    public class SetTargetFrameRate : ActionTask
    {
        public BBParameter<int> targetFrameRate;

        /// <summary>
        /// Shown as the node's summary text in the editor.
        /// </summary>
        protected override string info
        {
            get
            {
                return "targetFrameRate = " + targetFrameRate;
            }
        }

        protected override void OnExecute()
        {
            Application.targetFrameRate = targetFrameRate.value;
            EndAction();
        }
    }
}
