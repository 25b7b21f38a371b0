// Stand-in for UnityEngine (Unity engine): Transform hierarchy, RectTransform and RectTransformUtility.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPositionValue;
        internal Quaternion localRotationValue = Quaternion.identity;
        internal Vector3 localScaleValue = Vector3.one;

        internal Transform()
        {
        }

        public Vector3 localPosition
        {
            get => localPositionValue;
            set => localPositionValue = value;
        }

        public Vector3 localScale
        {
            get => localScaleValue;
            set => localScaleValue = value;
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPositionValue : parentTransform.TransformPoint(localPositionValue);
            set => localPositionValue = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotationValue : parentTransform.rotation * localRotationValue;
            set => localRotationValue = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 localEulerAngles
        {
            get => localRotationValue.eulerAngles;
            set => localRotationValue = Quaternion.Euler(value);
        }

        /// <summary>
        /// Scales are multiplied per axis with parent rotation ignored, while Unity's lossyScale
        /// also folds in rotation under a parent with non-uniform scale.
        /// </summary>
        public Vector3 lossyScale => parentTransform == null ? localScaleValue : Vector3.Scale(parentTransform.lossyScale, localScaleValue);

        public Vector3 TransformPoint(Vector3 point)
        {
            var p = localRotationValue * Vector3.Scale(localScaleValue, point) + localPositionValue;
            return parentTransform == null ? p : parentTransform.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            var p = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
            p = Quaternion.Inverse(localRotationValue) * (p - localPositionValue);
            return new Vector3(Divide(p.x, localScaleValue.x), Divide(p.y, localScaleValue.y), Divide(p.z, localScaleValue.z));
        }

        private static float Divide(float a, float b) => b == 0 ? 0 : a / b;

        // Rotates about the object's own axes.
        public void Rotate(Vector3 eulers)
        {
            localRotationValue = localRotationValue * Quaternion.Euler(eulers);
        }

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value, true);
        }

        public Transform root
        {
            get
            {
                var t = this;
                while (t.parentTransform != null)
                {
                    t = t.parentTransform;
                }
                return t;
            }
        }

        public int childCount => children.Count;

        /// <summary>
        /// A bad index throws ArgumentOutOfRangeException from the list here; Unity throws a
        /// UnityException saying the child is out of bounds.
        /// </summary>
        public Transform GetChild(int index) => children[index];

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null)
            {
                return;
            }
            var siblings = parentTransform.children;
            siblings.Remove(this);
            siblings.Insert(Mathf.Clamp(index, 0, siblings.Count), this);
        }

        // With worldPositionStays the world position, rotation and scale are kept; without, the
        // local values are. Setting the parent it already has changes nothing.
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentTransform)
            {
                return;
            }
            for (var t = newParent; t != null; t = t.parentTransform)
            {
                if (t == this)
                {
                    Debug.LogError("Cannot make '" + name + "' a child of itself or of its own child.");
                    return;
                }
            }
            var worldPosition = position;
            var worldRotation = rotation;
            var worldScale = lossyScale;
            var oldParent = parentTransform;
            oldParent?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                var parentScale = newParent == null ? Vector3.one : newParent.lossyScale;
                localScaleValue = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
            Scene.ChildrenChanged(oldParent);
            Scene.ChildrenChanged(newParent);
            Scene.SyncSubtree(gameObject);
        }

        // AddComponent<RectTransform>() on an object with a plain Transform: the new transform
        // takes over the place, values and children of the old one.
        internal static RectTransform ReplaceWithRect(GameObject go)
        {
            var old = go.transformComponent;
            var rect = new RectTransform();
            rect.localPositionValue = old.localPositionValue;
            rect.localRotationValue = old.localRotationValue;
            rect.localScaleValue = old.localScaleValue;
            rect.parentTransform = old.parentTransform;
            if (old.parentTransform != null)
            {
                var siblings = old.parentTransform.children;
                siblings[siblings.IndexOf(old)] = rect;
            }
            rect.children.AddRange(old.children);
            foreach (var child in rect.children)
            {
                child.parentTransform = rect;
            }
            rect.owner = go;
            go.components[go.components.IndexOf(old)] = rect;
            go.transformComponent = rect;
            Scene.ReplaceComponent(old, rect);
            return rect;
        }
    }

    // anchoredPosition is the local x, y; rect is sizeDelta around a centred pivot.
    public class RectTransform : Transform
    {
        internal Vector2 sizeDeltaValue = new Vector2(100, 100);

        internal RectTransform()
        {
        }

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPositionValue.x, localPositionValue.y);
            set => localPositionValue = new Vector3(value.x, value.y, localPositionValue.z);
        }

        public Vector2 sizeDelta
        {
            get => sizeDeltaValue;
            set => sizeDeltaValue = value;
        }

        public Rect rect => new Rect(-sizeDeltaValue.x / 2, -sizeDeltaValue.y / 2, sizeDeltaValue.x, sizeDeltaValue.y);
    }

    public static class RectTransformUtility
    {
        // The screen point is taken onto the rectangle's plane (through the camera's view when one
        // is given, else as canvas pixels) and expressed in the rectangle's local space.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = cam == null ? new Vector3(screenPoint.x, screenPoint.y, 0) : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0));
            world.z = rect.position.z;
            var local = rect.InverseTransformPoint(world);
            localPoint = new Vector2(local.x, local.y);
            // Always true in this stub; Unity's version returns false when the ray through the
            // screen point misses the rectangle's plane.
            return true;
        }
    }
}
