// Stand-in for NavMesh2D (2D path-finding plug-in): no obstacles are known here, so a path is the
// straight line from start to end, given as [start, end].
using System.Collections.Generic;
using UnityEngine;

public static class NavMesh2D
{
    public static List<Vector2> GetPath(Vector2 from, Vector2 to)
    {
        return new List<Vector2> { from, to };
    }

    public static List<Vector2> GetSmoothedPath(Vector2 from, Vector2 to)
    {
        return GetPath(from, to);
    }
}
