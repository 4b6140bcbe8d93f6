// Stand-in for part of the Unity engine (UnityEngine.Transform, UnityEngine.RectTransform):
// the hierarchy, positions, scale and a UI object's size.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return parentTransform; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>World position: the parent's position plus the local position.</summary>
        public Vector3 position
        {
            get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>A direct child by name (inactive ones too); "A/B" walks down.</summary>
        public Transform Find(string childName)
        {
            Transform current = this;
            foreach (string part in childName.Split('/'))
            {
                current = current.children.Find(child => child.name == part);
                if (current is null)
                {
                    return null;
                }
            }
            return current;
        }

        /// <summary>Moves under parent (null: a root), keeping the world position, as Unity does.</summary>
        public void SetParent(Transform parent)
        {
            bool wasActive = gameObject.activeInHierarchy;
            Vector3 world = position;
            Attach(parent);
            position = world;
            Engine.ActiveStateChanged(gameObject, wasActive);
        }

        /// <summary>Relinks without touching the local values or the activation.</summary>
        internal void Attach(Transform parent)
        {
            if (ReferenceEquals(parent, parentTransform))
            {
                return;
            }
            parentTransform?.children.Remove(this);
            parentTransform = parent;
            parentTransform?.children.Add(this);
        }

        internal override void CopyFrom(Component source)
        {
            var from = (Transform)source;
            localPosition = from.localPosition;
            localScale = from.localScale;
        }
    }

    public class RectTransform : Transform
    {
        internal RectTransform()
        {
        }

        public Vector2 sizeDelta { get; set; }

        public Rect rect
        {
            get { return new Rect(sizeDelta.x, sizeDelta.y); }
        }

        internal override void CopyFrom(Component source)
        {
            base.CopyFrom(source);
            sizeDelta = ((RectTransform)source).sizeDelta;
        }
    }
}
