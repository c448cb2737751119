// Stands in for the Unity engine's physics, the part the game uses: each frame, before Update,
// the box colliders of the active objects that have begun to overlap are told so, each with the
// other's collider, as OnTriggerEnter. A box is its collider's center and size, turned and scaled
// as its object is in the world.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Engine
    {
        static readonly List<BoxCollider> colliders = new List<BoxCollider>();
        static HashSet<(BoxCollider, BoxCollider)> overlapping = new HashSet<(BoxCollider, BoxCollider)>();

        struct Box
        {
            public Vector3 center, half;
            public Vector3[] axes;
        }

        static void touchColliders()
        {
            List<BoxCollider> live = colliders.FindAll(c => !c.destroyed && c.attachedTo.activeInHierarchy);
            Box[] boxes = live.ConvertAll(box).ToArray();
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            List<(BoxCollider, BoxCollider)> begun = new List<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    if (!overlap(boxes[i], boxes[j])) continue;
                    (BoxCollider, BoxCollider) pair = (live[i], live[j]);
                    now.Add(pair);
                    if (!overlapping.Contains(pair)) begun.Add(pair);
                }
            overlapping = now;
            foreach ((BoxCollider a, BoxCollider b) in begun)
            {
                if (!a || !b) continue;
                a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
                b.gameObject.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
            }
        }

        static Box box(BoxCollider c)
        {
            Quaternion turn = c.transform.rotation;
            Vector3 size = Vector3.Scale(c.size, c.transform.lossyScale);
            return new Box
            {
                center = c.transform.transformPoint(c.center),
                half = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f,
                axes = new[] { turn * Vector3.right, turn * Vector3.up, turn * Vector3.forward }
            };
        }

        // separating axes: the faces of each box and the crossings of their edges
        static bool overlap(Box a, Box b)
        {
            Vector3 d = b.center - a.center;
            if (d.magnitude > a.half.magnitude + b.half.magnitude) return false;
            List<Vector3> normals = new List<Vector3>(a.axes);
            normals.AddRange(b.axes);
            foreach (Vector3 u in a.axes)
                foreach (Vector3 v in b.axes) normals.Add(Vector3.Cross(u, v));
            foreach (Vector3 n in normals)
                if (n.sqrMagnitude > 1e-6f && Math.Abs(Vector3.Dot(d, n)) > reach(a, n) + reach(b, n)) return false;
            return true;
        }

        static float reach(Box b, Vector3 n)
        {
            return b.half.x * Math.Abs(Vector3.Dot(b.axes[0], n)) + b.half.y * Math.Abs(Vector3.Dot(b.axes[1], n))
                + b.half.z * Math.Abs(Vector3.Dot(b.axes[2], n));
        }
    }
}
