// Stand-in for the engine's Transform: a local position and rotation under an optional parent.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component
    {
        Transform parentValue;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        // Setting the parent keeps the world position, as the engine's parent setter does.
        public Transform parent
        {
            get => parentValue;
            set
            {
                var world = position;
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// No scale is kept, so a parent's scale never enters the world position here as it does in
        /// Unity.
        /// </summary>
        public Vector3 position
        {
            get => parentValue is null ? localPosition : parentValue.rotation * localPosition + parentValue.position;
            set => localPosition = parentValue is null ? value : Quaternion.Inverse(parentValue.rotation) * (value - parentValue.position);
        }

        public Quaternion rotation
        {
            get => parentValue is null ? localRotation : parentValue.rotation * localRotation;
            set => localRotation = parentValue is null ? value : Quaternion.Inverse(parentValue.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 up => rotation * Vector3.up;

        public void Translate(Vector3 translation) => Translate(translation, Space.Self);

        public void Translate(Vector3 translation, Space relativeTo) =>
            position += relativeTo == Space.World ? translation : rotation * translation;

        public void Translate(Vector3 translation, Transform relativeTo) =>
            position += relativeTo ? relativeTo.rotation * translation : translation;

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            var q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = localRotation * q;
            else rotation = q * rotation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }
}
