/*
 * Two small helpers over Revit curves: one passes an end-point index straight to
 * Curve.GetEndPoint, the other copies a CurveArray into a new List<Curve> in the array's order so
 * that LINQ can work on it.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FennoVex.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// The curve's start (0) or end (1) point.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }

        public static List<Curve> ToList(this CurveArray curveArray)
        {
            List<Curve> curves = new List<Curve>();
            foreach (Curve curve in curveArray)
            {
                curves.Add(curve);
            }
            return curves;
        }
    }
}
