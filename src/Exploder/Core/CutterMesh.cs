/*
 * Pairs a Unity Mesh with a Vector3 centroid as one value.
 */
using UnityEngine;

namespace Exploder.Core
{
    public struct CutterMesh
    {
        public Mesh mesh;
        public Vector3 centroid;
    }
}
