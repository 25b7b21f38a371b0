/*
 * Holds a snake's tuning values as a serializable object and copies each one onto a NodeCanvas
 * blackboard under a key equal to its field name. Serialize writes every field in one pass using
 * set-or-create, so it can be called on a fresh or an already filled blackboard.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using NodeCanvas.Framework;

using RennoRen;
using ParadoxNotion;

namespace Snake
{
    [Serializable]
    public class SnakeCustomData
    {
        /// <summary>
        /// Each entry is an index into the blackboard list SnakeGameLogic2 builds from StripItems,
        /// so every value must be below StripItems.Count.
        /// </summary>
        public List<int> Strip;
        /// <summary>
        /// Names looked up under the main blackboard's "RandomBox" blackboard; their order fixes
        /// the index that Strip entries point to.
        /// </summary>
        public List<string> StripItems;

        public int MaxHeart;

        public float VelocityInitial;
        public float VelocityFrequency;
        public float VelocityDamping;

        public float LengthInitial;
        public float LengthFrequency;
        public float LengthDamping;

        public float Diameter;
        public float MassUnit;
        public float GrowUnit;

        public float WarningDistance;
        public float WarningSesitivity;

        public Dictionary<string, object> CustomData;

        /// <summary>
        /// Overwrites existing keys; the key strings, such as "Strip", "StripItems" and "MaxHeart",
        /// are the same names SnakeGameLogic2 reads, so renaming one side alone breaks the link.
        /// </summary>
        public static void Serialize(Blackboard bb, SnakeCustomData customData)
        {
            BlackboardUtils.SetOrCreateValue<List<int>>(bb, "Strip", customData.Strip);
            BlackboardUtils.SetOrCreateValue<List<string>>(bb, "StripItems", customData.StripItems);

            BlackboardUtils.SetOrCreateValue<int>(bb, "MaxHeart", customData.MaxHeart);

            BlackboardUtils.SetOrCreateValue<float>(bb, "VelocityInitial", customData.VelocityInitial);
            BlackboardUtils.SetOrCreateValue<float>(bb, "VelocityFrequency", customData.VelocityFrequency);
            BlackboardUtils.SetOrCreateValue<float>(bb, "VelocityDamping", customData.VelocityDamping);

            BlackboardUtils.SetOrCreateValue<float>(bb, "LengthInitial", customData.LengthInitial);
            BlackboardUtils.SetOrCreateValue<float>(bb, "LengthFrequency", customData.LengthFrequency);
            BlackboardUtils.SetOrCreateValue<float>(bb, "LengthDamping", customData.LengthDamping);

            BlackboardUtils.SetOrCreateValue<float>(bb, "Diameter", customData.Diameter);
            BlackboardUtils.SetOrCreateValue<float>(bb, "MassUnit", customData.MassUnit);
            BlackboardUtils.SetOrCreateValue<float>(bb, "GrowUnit", customData.GrowUnit);

            BlackboardUtils.SetOrCreateValue<float>(bb, "WarningDistance", customData.WarningDistance);
            BlackboardUtils.SetOrCreateValue<float>(bb, "WarningSesitivity", customData.WarningSesitivity);

            BlackboardUtils.SetOrCreateValue<Dictionary<string, object>>(bb, "CustomData", customData.CustomData);
        }
    }
}
