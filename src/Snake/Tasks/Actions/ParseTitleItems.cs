/*
 * Reads the title data from the main Blackboard and parses its "Object" and "RandomBox" JSON
 * entries into typed dictionaries. Both dictionaries are stored back on the Blackboard through
 * their Serialize functions.
 */
using System.Collections.Generic;

using UnityEngine;

using NodeCanvas.Framework;
using ParadoxNotion.Design;

using PlayFab.ClientModels;
using PlayFab.Json;

using RennoRen;

namespace Snake.Tasks.Actions
{
[Category("★ Snake/PlayFab")]
public class ParseTitleItems : ActionTask
{
    public BBParameter<bool> newlyCreated;

    protected override void OnExecute()
    {
        var blackboard = MainBlackboard.Get();

        // An existing account with an empty CharacterList is marked as newly created.
        if(!newlyCreated.value && blackboard.GetValue<Blackboard>("CharacterList").variables.Count == 0)
        {
            newlyCreated.value = true;
        }

        var TitleData = blackboard.GetValue<Dictionary<string, string>>("TitleData");
        // The dictionary indexer throws if TitleData lacks the "Object" or "RandomBox" key.
        var allObjects = JsonWrapper.DeserializeObject<Dictionary<string, _SnakeObjectData>>(TitleData["Object"]);
        BlackboardUtils.SetOrCreateDict(blackboard, "Object", allObjects, _SnakeObjectData.Serialize);

        var randomBoxes = JsonWrapper.DeserializeObject<Dictionary<string, _SnakeRandomBoxData>>(TitleData["RandomBox"]);
        BlackboardUtils.SetOrCreateDict(blackboard, "RandomBox", randomBoxes, _SnakeRandomBoxData.Serialize);

        EndAction();
    }
}
}
