/*
 * Closed, non-generic UnityEvent subclasses, one for each argument type. Marked Serializable so
 * Unity can store them as fields and let listeners be wired in the Inspector. Each one carries a
 * single argument of the named type, including the HitInfo2D type for collisions.
 */
using System;
using UnityEngine.Events;

namespace RennoRen
{
    [Serializable]
    public class UnityObjectEvent : UnityEvent<object> { }

    [Serializable]
    public class UnityBoolEvent : UnityEvent<bool> { }
    
    [Serializable]
    public class UnityIntEvent : UnityEvent<int> { }
    
    [Serializable]
    public class UnityFloatEvent : UnityEvent<float> { }

    [Serializable]
    public class UnityStringEvent : UnityEvent<string> { }

    [Serializable]
    public class UnityRectEvent : UnityEvent<UnityEngine.Rect> { }

    [Serializable]
    public class UnityVector2Event : UnityEvent<UnityEngine.Vector2> { }

    [Serializable]
    public class UnityVector3Event : UnityEvent<UnityEngine.Vector3> { }

    [Serializable]
    public class UnityVector4Event : UnityEvent<UnityEngine.Vector4> { }

    [Serializable]
    public class UnityHitInfo2DEvent : UnityEvent<HitInfo2D> { }


}
