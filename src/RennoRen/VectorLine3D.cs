using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// A line through points (relative to this object) drawn with a width, while enabled.
    /// </summary>
    public class VectorLine3D : MonoBehaviour
    {
        public Vector3[] points;
        public float width;
    }
}
