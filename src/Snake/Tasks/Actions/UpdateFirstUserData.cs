/*
 * Saves the chosen character and map, mapped to bundle item ids, as the player's public
 * LastCharacterId and LastMapId user data through ClientAPI. The task ends when the call returns:
 * success on a result, failure on an error.
 */
using System.Collections.Generic;

using UnityEngine;

using NodeCanvas.Framework;
using ParadoxNotion.Design;

using PlayFab.ClientModels;

using RennoRen;

namespace Snake.Tasks.Actions
{
[Category("★ Snake/PlayFab")]
public class UpdateFirstUserData : ActionTask
{
    public BBParameter<string> characterId;
    public BBParameter<string> mapId;

    protected override void OnExecute()
    {
        var lastCharacterId = ApplicationSettings.GetBundleItemId(characterId.value);
        var lastMapId = ApplicationSettings.GetBundleItemId(mapId.value);

        var data = new Dictionary<string, string>();
        data["LastCharacterId"] = lastCharacterId;
        data["LastMapId"] = lastMapId;

        var userData = MainBlackboard.Get().GetValue<Blackboard>("UserData");
        // EndAction is left to the callbacks, so the task keeps running until the request
        // completes.
        ClientAPI.UpdateUserData(data, null, UserDataPermission.Public, userData, ResultCallback, ErrorCallback);
    }

    void ResultCallback(UpdateUserDataResult result)
    {
        EndAction();
    }

    void ErrorCallback(PlayFab.PlayFabError error)
    {
        EndAction(false);
    }
}
}
