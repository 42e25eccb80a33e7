/*
 * Three values, CW, CCW and Collinear, with CW as the zero default.
 */
#region Namespaces

using UnityEngine;
#endregion

namespace Poly2Tri {
    public enum Orientation {
        CW,
        CCW,
        Collinear,
    }
}
