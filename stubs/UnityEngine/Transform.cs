// Stand-in for the Unity engine (not Unity's code): a transform with a parent, position and scale.
// Rotation is kept as set; nothing in the game rotates a parent.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Transform parent { get; private set; }

        /// <summary>
        /// Unity's SetParent keeps the world position by changing localPosition; this stub keeps
        /// localPosition instead, so the world position moves with the new parent.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Vector3 lossyScale => parent == null ? localScale : Scale(parent.lossyScale, localScale);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + Scale(parent.lossyScale, localPosition);
            set
            {
                if (parent == null) { localPosition = value; return; }
                var scale = parent.lossyScale;
                var offset = value + parent.position * -1;
                localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
            }
        }

        public void Translate(Vector3 translation) => position = position + translation;

        public Transform GetChild(int index) => children[index];

        public T[] GetComponentsInChildren<T>() => Tree().Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components).OfType<T>().ToArray();

        internal IEnumerable<Transform> Tree() => new[] { this }.Concat(children.SelectMany(c => c.Tree()));

        static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
    }
}
