/*
 * Three modes, with Unconstrained as the zero default value.
 */
#region Namespaces
#endregion

namespace Poly2Tri {
    public enum TriangulationMode {
        Unconstrained,
        Constrained,
        Polygon,
    }
}
