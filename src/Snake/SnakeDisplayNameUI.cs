/*
 * Binds an input field to the DisplayName value on the account title-info blackboard. The field is
 * filled on enable, and each finished edit is sent through the client API's display-name update.
 */
using NodeCanvas.Framework;
using TMPro;
using UnityEngine;

namespace Snake
{
    public class SnakeDisplayNameUI : MonoBehaviour
    {
        public TMP_InputField textDisplayName;

        private Blackboard titleInfoBB;

        private void Awake()
        {
            titleInfoBB = RennoRen.BlackboardUtils.FindVariable<Blackboard>("/AccountInfo/TitleInfo").value;
        }

        private void OnEnable()
        {
            string displayName = titleInfoBB.GetValue<string>("DisplayName");
            // A missing name shows as an empty field instead of null.
            textDisplayName.text = displayName == null ? string.Empty : displayName;
        }

        public void OnEndEditDisplayName(string displayName)
        {
            RennoRen.ClientAPI.UpdateUserTitleDisplayName(displayName, titleInfoBB);
        }
    }
}
