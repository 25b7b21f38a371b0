using System.Collections.Generic;
using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// A set of objects of which one at a time is shown.
    /// </summary>
    public class GameObjectGroup : MonoBehaviour
    {
        public List<GameObject> group;

        public void SetActive(int index)
        {
            for (int i = 0; i < group.Count; ++i)
            {
                group[i].SetActive(i == index);
            }
        }
    }
}
