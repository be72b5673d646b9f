// Stand-in for UnityEngine.Transform: the hierarchy. Find creates missing children along the path.
// Positions are plain: a world position is the parent's plus the local one (no rotation or scale).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] Transform m_Parent;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        /// <summary>
        /// Nothing in this stub ever sets this to true; Unity sets it whenever the transform
        /// changes.
        /// </summary>
        public bool hasChanged { get; set; }

        public Vector3 position
        {
            get => m_Parent is null ? localPosition : m_Parent.position + localPosition;
            set => localPosition = m_Parent is null ? value : value - m_Parent.position;
        }
        public Quaternion rotation
        {
            get => m_Parent is null ? localRotation : m_Parent.rotation * localRotation;
            set => localRotation = m_Parent is null ? value : Quaternion.Euler(value.eulerAngles - m_Parent.rotation.eulerAngles);
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => m_Parent is null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale);
        /// <summary>
        /// These three are fixed world axes whatever the rotation, whereas Unity turns them with
        /// the transform.
        /// </summary>
        public Vector3 right => Vector3.right;
        public Vector3 up => Vector3.up;
        public Vector3 forward => Vector3.forward;

        public Transform parent { get => m_Parent; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t.m_Parent is object) t = t.m_Parent; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, m_Parent)) return;
            var world = position;
            if (m_Parent is null) Engine.roots.Remove(gameObject); else m_Parent.children.Remove(this);
            m_Parent = p;
            if (p is null) { if (!gameObject.m_IsAsset) Engine.roots.Add(gameObject); }
            else p.children.Add(this);
            if (worldPositionStays) position = world;
            Engine.RefreshTree(gameObject);
        }
        internal void Detach()
        {
            if (m_Parent is null) Engine.roots.Remove(gameObject); else m_Parent.children.Remove(this);
            m_Parent = null;
        }

        /// <summary>The child at PATH ('/' separated), created (empty, active) where missing.</summary>
        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var next = t.children.FirstOrDefault(c => c.gameObject.name == part && !c.m_Destroyed);
                if (next is null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return t;
        }
        public Transform FindChild(string n) => Find(n);

        public bool IsChildOf(Transform p) { for (var t = this; t is object; t = t.m_Parent) if (t == p) return true; return false; }
        public int GetSiblingIndex() => m_Parent is null ? Engine.roots.IndexOf(gameObject) : m_Parent.children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            if (m_Parent is null) return;
            m_Parent.children.Remove(this);
            m_Parent.children.Insert(Math.Max(0, Math.Min(index, m_Parent.children.Count)), this);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public void DetachChildren() { foreach (var c in children.ToList()) c.SetParent(null, true); }

        public void Translate(Vector3 v) => localPosition += v;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Rotate(Vector3 eulers) => localRotation = Quaternion.Euler(localRotation.eulerAngles + eulers);
        /// <summary>
        /// relativeTo is ignored and the turn is always added to the local angles, unlike Unity
        /// with Space.World.
        /// </summary>
        public void Rotate(Vector3 eulers, Space relativeTo) => Rotate(eulers);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public void Rotate(float x, float y, float z, Space relativeTo) => Rotate(new Vector3(x, y, z));
        /// <summary>
        /// The product is taken as Euler angles, which gives a turn of angle degrees about axis
        /// only for a unit axis along x, y or z; Unity turns about any axis.
        /// </summary>
        public void Rotate(Vector3 axis, float angle) => Rotate(axis * angle);
        /// <summary>
        /// The body is empty; Unity turns the transform to face the target.
        /// </summary>
        public void LookAt(Transform target) { }
        public Vector3 TransformPoint(Vector3 p) => position + p;
        public Vector3 InverseTransformPoint(Vector3 p) => p - position;
        public Vector3 TransformDirection(Vector3 d) => d;
        public Vector3 InverseTransformDirection(Vector3 d) => d;
    }
}
