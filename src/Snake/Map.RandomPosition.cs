using NodeCanvas.Framework;
using UnityEngine;

namespace Snake
{
    public partial class Map
    {
        /// <summary>
        /// Picks random cells of the GridCount x GridCount grid (CellSize wide, centred on the map)
        /// until one has nothing on gridMask inside a box of the object's Size, trying at most
        /// GridFaultLimit times. The position is local to the map.
        /// </summary>
        private bool GetRandomPosition(Blackboard objectBB, out Vector2 position)
        {
            float size = objectBB.GetValue<float>("Size");
            float half = customData.GridCount * 0.5f;
            for (int i = 0; i < customData.GridFaultLimit; ++i)
            {
                position = new Vector2(
                    (UnityEngine.Random.Range(0, customData.GridCount) + 0.5f - half) * customData.CellSize,
                    (UnityEngine.Random.Range(0, customData.GridCount) + 0.5f - half) * customData.CellSize);
                Vector3 world = transform.TransformPoint(position);
                if (Physics2D.OverlapBox(world, new Vector2(size, size), 0, gridMask) == null)
                {
                    return true;
                }
            }
            position = Vector2.zero;
            return false;
        }
    }
}
