/*
 * Starts a blend to a named audio mixer snapshot over timeToReach seconds. The action ends with
 * success at once and does not wait for the blend to finish. A null lookup result skips the
 * transition.
 */
using RennoRen.Audio;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using UnityEngine.Audio;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Audio")]
    public class TranslationSnapshot : ActionTask
    {
        public BBParameter<string> snapshot;
        public BBParameter<float> timeToReach;

        protected override string info => $"Translation to {snapshot} snapshot for {timeToReach} sec";

        protected override void OnExecute()
        {
            var snapshotObj = AudioManager.GetAudioMixerSnapshot(snapshot.value);

            if (snapshotObj != null)
            {
                snapshotObj.TransitionTo(timeToReach.value);
            }

            EndAction();
        }
    }
}
