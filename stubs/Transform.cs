// Stand-in for the Unity engine's Transform and RectTransform. Not the engine: positions are kept in
// world space, and moving a parent moves its children by the same step.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component
    {
        Vector3 _position;
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get => _position;
            set
            {
                var step = value - _position;
                _position = value;
                foreach (var child in children) child.position += step;
            }
        }

        public Vector3 forward => rotation * Vector3.forward;

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform GetChild(int index) => children[index];

        public void LookAt(Transform target) => LookAt(target.position);

        /// <summary>Turns forward onto the point, keeping world up as up.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.magnitude < 1e-5f) return;
            float yaw = MathF.Atan2(d.x, d.z);
            float pitch = -MathF.Asin(d.y / d.magnitude);
            rotation = new Quaternion(N.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0f));
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            var turn = Quaternion.Euler(eulers);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }
}
