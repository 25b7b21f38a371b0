/*
 * Sends a first-interaction analytics event with the given action id and zeroed coin, playing-time
 * and play-count values, but only when newlyCreated is set; the task always ends successfully.
 */
using System.Collections.Generic;

using UnityEngine;

using NodeCanvas.Framework;
using ParadoxNotion.Design;

using RennoRen;

namespace Snake.Tasks.Actions
{
[Category("★ Snake/Meta")]
public class FirstInteraction : ActionTask
{
    public BBParameter<bool> newlyCreated;
    public BBParameter<string> actionId;

    protected override void OnExecute()
    {
        if (newlyCreated.value)
        {
            string action_id = actionId.value;
            var customData = new Dictionary<string, object>
            {
                { "total_coin", 0 },
                { "total_playing_time", 0 },
                { "total_playing_count", 0 },
            };

            StandardEvent.FirstInteraction(action_id, customData);
        }

        EndAction();
    }
}
}
