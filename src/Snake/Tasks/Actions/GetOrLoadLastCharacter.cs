/*
 * Gets or loads the last-used character, resets its anchor through SnakeUtils, and ends at once.
 */
using UnityEngine;

using NodeCanvas.Framework;
using ParadoxNotion.Design;

using RennoRen;

namespace Snake.Tasks.Actions
{
[Category("★ Snake/Meta")]
public class GetOrLoadLastCharacter : ActionTask
{
    protected override void OnExecute()
    {
        var go = SnakeUtils.GetOrLoadLastCharacter();
        SnakeUtils.ResetAnchor(go);
        EndAction();
    }
}
}
