// Stand-in for the Asset Store spline package (Spline, SplineNode): a Catmull-Rom curve through the
// world positions of the nodes in splineNodesArray, in order. Parameters run 0..1 along the curve's
// length (through an arc-length table); the table is rebuilt whenever a node has moved.
using System.Collections.Generic;
using UnityEngine;

public class Spline : MonoBehaviour
{
    public enum NormalMode { UseGlobalSplineNormal, Fixed }
    // Fixed: the orientation's up is the world's up; otherwise it turns with the nodes' rotations.
    public NormalMode normalMode;
    public List<SplineNode> splineNodesArray = new List<SplineNode>();

    private const int STEPS = 16;          // table samples per node span
    private Vector3[] points;              // node positions the table was built from
    private Vector3[] ups;                 // node up vectors
    private float[] lengths;               // arc length at each sample: span i, step k at i*STEPS+k

    public SplineNode[] SplineNodes { get { return splineNodesArray.ToArray(); } }

    public GameObject AddSplineNode()
    {
        GameObject node = new GameObject();
        node.name = "SplineNode" + splineNodesArray.Count;
        node.transform.parent = transform;
        splineNodesArray.Add(node.AddComponent<SplineNode>());
        return node;
    }

    public void UpdateSpline()
    {
        rebuild();
    }

    public float ConvertNormalizedParameterToDistance(float param)
    {
        return param * length();
    }

    public float ConvertDistanceToNormalizedParameter(float param)
    {
        float total = length();
        return total > 0f ? param / total : 0f;
    }

    public Vector3 GetPositionOnSpline(float param)
    {
        ensure();
        if (points.Length < 2) return points.Length == 1 ? points[0] : transform.position;
        int span; float u;
        locate(param, out span, out u);
        return point(span, u);
    }

    // Looks along the curve's direction of travel.
    public Quaternion GetOrientationOnSpline(float param)
    {
        ensure();
        if (points.Length < 2) return points.Length == 1 ? Quaternion.LookRotation(Vector3.forward, ups[0]) : transform.rotation;
        int span; float u;
        locate(param, out span, out u);
        Vector3 up = normalMode == NormalMode.Fixed ? Vector3.up : Vector3.Lerp(ups[span], ups[span + 1], u);
        return Quaternion.LookRotation(tangent(span, u), up);
    }

    // Samples [start, end] every step, then narrows around the nearest sample, iterations times.
    public float GetClosestPointParam(Vector3 point, int iterations, float start, float end, float step)
    {
        float best = start;
        float lo = start, hi = end;
        for (int it = 0; it < iterations; it++)
        {
            float bestDistance = float.MaxValue;
            for (float t = lo; t <= hi + step * 0.5f; t += step)
            {
                float p = Mathf.Clamp(t, start, end);
                float d = Vector3.Distance(GetPositionOnSpline(p), point);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = p;
                }
            }
            lo = Mathf.Max(start, best - step);
            hi = Mathf.Min(end, best + step);
            step *= 0.2f;
        }
        return best;
    }

    private float length()
    {
        ensure();
        return lengths[lengths.Length - 1];
    }

    // Rebuilds the table when the nodes are not where it was built.
    private void ensure()
    {
        if (points == null || points.Length != splineNodesArray.Count)
        {
            rebuild();
            return;
        }
        for (int i = 0; i < points.Length; i++)
        {
            Transform t = splineNodesArray[i].transform;
            if (!same(points[i], t.position) || !same(ups[i], t.rotation * Vector3.up))
            {
                rebuild();
                return;
            }
        }
    }

    private void rebuild()
    {
        int count = splineNodesArray.Count;
        points = new Vector3[count];
        ups = new Vector3[count];
        for (int i = 0; i < count; i++)
        {
            Transform t = splineNodesArray[i].transform;
            points[i] = t.position;
            ups[i] = t.rotation * Vector3.up;
        }
        int spans = Mathf.Max(count - 1, 0);
        lengths = new float[spans * STEPS + 1];
        for (int s = 0; s < spans; s++)
        {
            Vector3 previous = points[s];
            for (int k = 1; k <= STEPS; k++)
            {
                Vector3 p = point(s, k / (float)STEPS);
                lengths[s * STEPS + k] = lengths[s * STEPS + k - 1] + Vector3.Distance(previous, p);
                previous = p;
            }
        }
    }

    // The span and the position within it (0..1) at a normalized parameter.
    private void locate(float param, out int span, out float u)
    {
        float total = lengths[lengths.Length - 1];
        float target = Mathf.Clamp(param, 0f, 1f) * total;
        int lo = 0, hi = lengths.Length - 1;
        while (hi - lo > 1)
        {
            int mid = (lo + hi) / 2;
            if (lengths[mid] <= target) lo = mid;
            else hi = mid;
        }
        float piece = lengths[hi] - lengths[lo];
        float within = piece > 0f ? (target - lengths[lo]) / piece : 0f;
        span = Mathf.Min(lo / STEPS, points.Length - 2);
        u = (lo - span * STEPS + within) / STEPS;
    }

    // The end nodes are mirrored to give the first and last spans their outer control points.
    private Vector3 control(int i)
    {
        if (i < 0) return points[0] * 2f - points[1];
        if (i >= points.Length) return points[points.Length - 1] * 2f - points[points.Length - 2];
        return points[i];
    }

    private Vector3 point(int span, float u)
    {
        Vector3 p0 = control(span - 1), p1 = control(span), p2 = control(span + 1), p3 = control(span + 2);
        float u2 = u * u, u3 = u2 * u;
        return (p1 * 2f + (p2 - p0) * u + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * u2 + (p1 * 3f - p0 - p2 * 3f + p3) * u3) * 0.5f;
    }

    private Vector3 tangent(int span, float u)
    {
        Vector3 p0 = control(span - 1), p1 = control(span), p2 = control(span + 1), p3 = control(span + 2);
        Vector3 d = ((p2 - p0) + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * (2f * u) + (p1 * 3f - p0 - p2 * 3f + p3) * (3f * u * u)) * 0.5f;
        return Vector3.Distance(d, Vector3.zero) > 1e-6f ? d : p2 - p1;
    }

    private static bool same(Vector3 a, Vector3 b)
    {
        return a.x == b.x && a.y == b.y && a.z == b.z;
    }
}

public class SplineNode : MonoBehaviour { }
