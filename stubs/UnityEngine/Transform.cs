// Stand-in for the Unity engine: Transform and RectTransform (position, rotation, scale, parent and children).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Vector3 localPos, localScl = Vector3.one;
        Quaternion localRot = Quaternion.identity;
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get => _parent; set => SetParent(value, true); }
        public Transform root => _parent == null ? this : _parent.root;
        public int childCount => children.Count;
        public Transform GetChild(int i)
        {
            // Unity throws past the last child; here a placeholder object gets empty children made
            // up to the index.
            if (i >= children.Count && gameObject.placeholder)
                while (children.Count <= i) Engine.Placeholder("child" + children.Count, typeof(GameObject), this);
            return children[i];
        }
        public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this) return;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            bool was = gameObject.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = wp; rotation = wr; localScale = Div(ws, p == null ? Vector3.one : p.lossyScale); }
            if (was != gameObject.activeInHierarchy) Engine.ActiveChanged(gameObject, !was);
        }
        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 lossyScale => _parent == null ? localScl : Vector3.Scale(_parent.lossyScale, localScl);
        public Vector3 position
        {
            get => _parent == null ? localPos : _parent.TransformPoint(localPos);
            set => localPos = _parent == null ? value : _parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => _parent == null ? localRot : _parent.rotation * localRot;
            set => localRot = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p) => Div(Quaternion.Inverse(rotation) * (p - position), lossyScale);
        public Vector3 TransformDirection(Vector3 d) => rotation * d;

        public void Translate(Vector3 v) => Translate(v, Space.Self);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
        public void Translate(Vector3 v, Space space) => position += space == Space.World ? v : rotation * v;
        public void Rotate(Vector3 e) => Rotate(e, Space.Self);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z), Space.Self);
        public void Rotate(Vector3 e, Space space)
        {
            if (space == Space.Self) localRot = localRot * Quaternion.Euler(e);
            else rotation = Quaternion.Euler(e) * rotation;
        }
        public void Rotate(Vector3 axis, float angle) => localRot = localRot * Quaternion.AngleAxis(angle, axis);
        public void LookAt(Transform t) => LookAt(t.position);
        public void LookAt(Vector3 p) { var d = p - position; if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d); }

        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (var part in n.Split('/'))
            {
                Transform next = null;
                foreach (var c in cur.children) if (c.name == part && !c.destroyed) { next = c; break; }
                // Unity returns null for a missing child; under a placeholder object one is made
                // here instead.
                if (next == null && cur.gameObject.placeholder) next = ((GameObject)Engine.Placeholder(part, typeof(GameObject), cur)).transform;
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }
        public int GetSiblingIndex() => _parent == null ? 0 : _parent.children.IndexOf(this);
        public void SetSiblingIndex(int i) { if (_parent == null) return; _parent.children.Remove(this); _parent.children.Insert(Mathf.Clamp(i, 0, _parent.children.Count), this); }
    }

    public enum Space { World, Self }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// Unity adds the anchors' share of the parent rect to this size; here it is sizeDelta
        /// alone, as if both anchors met at one point.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);
    }
}
