// Stand-in for the Unity engine: the transform hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a parent link and a child list per transform and derives world values by walking up
    /// the parents. TransformPoint applies the local scale, rotation and offset, then recurses into
    /// the parent, and the world setters invert that chain. lossyScale multiplies the local scales
    /// axis by axis and leaves out any rotation.
    /// </summary>
    public sealed class Transform : Component, IEnumerable
    {
        private Transform parentRef;
        private readonly List<Transform> children = new List<Transform>();
        private Vector3 localPositionValue;
        private Quaternion localRotationValue = Quaternion.identity;
        private Vector3 localScaleValue = Vector3.one;

        public Vector3 localPosition
        {
            get { return localPositionValue; }
            set { localPositionValue = value; }
        }

        // A zero quaternion counts as the identity.
        public Quaternion localRotation
        {
            get { return localRotationValue; }
            set { localRotationValue = Quaternion.Normalized(value); }
        }

        public Vector3 localScale
        {
            get { return localScaleValue; }
            set { localScaleValue = value; }
        }

        public Vector3 position
        {
            get { return parentRef == null ? localPositionValue : parentRef.TransformPoint(localPositionValue); }
            set { localPositionValue = parentRef == null ? value : parentRef.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentRef == null ? localRotationValue : parentRef.rotation * localRotationValue; }
            set { localRotation = parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * Quaternion.Normalized(value); }
        }

        public Vector3 lossyScale
        {
            get { return parentRef == null ? localScaleValue : Vector3.Scale(parentRef.lossyScale, localScaleValue); }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        // Setting the parent keeps the world position, rotation and scale.
        public Transform parent
        {
            get { return parentRef; }
            set
            {
                if (ReferenceEquals(value, parentRef) || ReferenceEquals(value, this) || (value != null && value.IsChildOf(this)))
                {
                    return;
                }
                Vector3 p = position;
                Quaternion r = rotation;
                Vector3 s = lossyScale;
                SetParentRaw(value);
                position = p;
                rotation = r;
                localScale = value == null ? s : Divide(s, value.lossyScale);
            }
        }

        internal void SetParentRaw(Transform value)
        {
            if (parentRef != null)
            {
                parentRef.children.Remove(this);
            }
            parentRef = value;
            if (value != null)
            {
                value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public bool IsChildOf(Transform parent)
        {
            for (Transform t = this; t != null; t = t.parentRef)
            {
                if (ReferenceEquals(t, parent))
                {
                    return true;
                }
            }
            return false;
        }

        // A direct child by name, or a path such as "a/b"; inactive children count.
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = localRotationValue * Vector3.Scale(localScaleValue, point) + localPositionValue;
            return parentRef == null ? p : parentRef.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = parentRef == null ? point : parentRef.InverseTransformPoint(point);
            return Divide(Quaternion.Inverse(localRotationValue) * (p - localPositionValue), localScaleValue);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = localRotationValue * Quaternion.Euler(eulerAngles);
        }

        // Turns by angle degrees about a world axis through a world point.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        // Unity 3's old form: turns in place about a world axis, the angle in radians.
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition)
        {
            LookAt(worldPosition, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 direction = worldPosition - position;
            if (direction != Vector3.zero)
            {
                rotation = Quaternion.LookRotation(direction, worldUp);
            }
        }

        private static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }
    }
}
