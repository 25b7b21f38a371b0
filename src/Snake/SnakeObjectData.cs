/*
 * Two serializable records, one for a random box and one for a field object, each with a Serialize
 * that copies every field onto a blackboard under a key equal to the field name, creating keys
 * that are missing. SnakeGameLogic2 and SnakeHead2 read these keys by the same strings.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using NodeCanvas.Framework;

using RennoRen;

namespace Snake
{
    [Serializable]
    public class _SnakeRandomBoxData
    {
        public string ItemId;

        /// <summary>
        /// Compared for equality with the running combo, so the box opens on exactly this many
        /// pickups.
        /// </summary>
        public int ComboCondition;

        // RandomCoin
        public int Value;

        // RandomPointMultiplier
        public List<int> Values;    // Value of PointMultiplier
        /// <summary>
        /// Weights pairs by index with Values; a weighted roll over them replaces Value when the
        /// box becomes current.
        /// </summary>
        public List<int> Weights;   // Weight of Value

        public float Duration;  // Duration of PointMultiplier

        public Dictionary<string, object> CustomData;

        public static void Serialize(Blackboard bb, _SnakeRandomBoxData objectData)
        {
            BlackboardUtils.SetOrCreateValue<string>(bb, "ItemId", objectData.ItemId);

            BlackboardUtils.SetOrCreateValue<int>(bb, "ComboCondition", objectData.ComboCondition);

            BlackboardUtils.SetOrCreateValue<int>(bb, "Value", objectData.Value);

            BlackboardUtils.SetOrCreateValue<List<int>>(bb, "Values", objectData.Values);
            BlackboardUtils.SetOrCreateValue<List<int>>(bb, "Weights", objectData.Weights);

            BlackboardUtils.SetOrCreateValue<float>(bb, "Duration", objectData.Duration);

            BlackboardUtils.SetOrCreateValue<Dictionary<string, object>>(bb, "CustomData", objectData.CustomData);
        }
    }

    [Serializable]
    public class _SnakeObjectData
    {
        public string ItemId;

        /// <summary>
        /// Positive values make the object a pickup; the amount is scaled by the multipliers before
        /// it is added.
        /// </summary>
        public int Coin;    // 金幣數
        /// <summary>
        /// Any value above zero makes the object both hurt the snake on contact and trigger the
        /// head's danger warning.
        /// </summary>
        public int Damage;  // 蛇受到幾點傷害
        public float Size;  // 體積大小

        public Dictionary<string, object> CustomData;

        public static void Serialize(Blackboard bb, _SnakeObjectData objectData)
        {
            BlackboardUtils.SetOrCreateValue<string>(bb, "ItemId", objectData.ItemId);

            BlackboardUtils.SetOrCreateValue<int>(bb, "Coin", objectData.Coin);
            BlackboardUtils.SetOrCreateValue<int>(bb, "Damage", objectData.Damage);
            BlackboardUtils.SetOrCreateValue<float>(bb, "Size", objectData.Size);

            BlackboardUtils.SetOrCreateValue<Dictionary<string, object>>(bb, "CustomData", objectData.CustomData);
        }
    }
}
