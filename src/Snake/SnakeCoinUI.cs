/*
 * Shows the player's "CO" currency balance: the user virtual-currency blackboard is found once in
 * Awake, and the label is re-read from it each time the object is enabled.
 */
using NodeCanvas.Framework;
using TMPro;
using UnityEngine;

namespace Snake
{
    public class SnakeCoinUI : MonoBehaviour
    {
        public TextMeshProUGUI textCoin;

        private Blackboard userVirtualCurrencyBB;

        private void Awake()
        {
            userVirtualCurrencyBB = RennoRen.BlackboardUtils.FindVariable<Blackboard>("/UserVirtualCurrency").value;
        }

        private void OnEnable()
        {
            textCoin.text = userVirtualCurrencyBB.GetValue<int>("CO").ToString();
        }
    }
}
