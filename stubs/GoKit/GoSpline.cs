// Replacement for GoKit's GoSpline and GoDummyPath: a Catmull-Rom curve through the path's nodes,
// walked at even speed along the node-to-node distances.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoDummyPath : MonoBehaviour
{
    public List<Vector3> nodes = new List<Vector3>();
}

public class GoSpline
{
    readonly List<Vector3> _nodes;
    readonly float[] _lengths;   // distance from the first node to each node, in straight lines

    public GoSpline(List<Vector3> nodes)
    {
        _nodes = new List<Vector3>(nodes);
        _lengths = new float[_nodes.Count];
        for (int i = 1; i < _nodes.Count; i++)
            _lengths[i] = _lengths[i - 1] + Vector3.Distance(_nodes[i - 1], _nodes[i]);
    }

    // t from 0 (first node) to 1 (last node); outside values are clamped.
    public Vector3 getPointOnPath(float t)
    {
        int count = _nodes.Count;
        if (count == 0)
            return Vector3.zero;
        if (count == 1)
            return _nodes[0];
        t = Math.Max(0, Math.Min(1, t));
        float total = _lengths[count - 1];
        int i = 0;
        float u = t * (count - 1);
        if (total > 0)
        {
            float at = t * total;
            while (i < count - 2 && _lengths[i + 1] < at)
                i++;
            float span = _lengths[i + 1] - _lengths[i];
            u = span > 0 ? (at - _lengths[i]) / span : 0;
        }
        else
        {
            i = Math.Min((int)u, count - 2);
            u -= i;
        }
        var p0 = _nodes[Math.Max(i - 1, 0)];
        var p1 = _nodes[i];
        var p2 = _nodes[i + 1];
        var p3 = _nodes[Math.Min(i + 2, count - 1)];
        return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u) +
                       (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
    }
}
