using Autodesk.Revit.DB;

namespace FennoVex.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Lines are equal when their end points are equal within tolerance, in either order.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            XYZ a0 = CurveUtils.GetEndPoint(line1, 0);
            XYZ a1 = CurveUtils.GetEndPoint(line1, 1);
            XYZ b0 = CurveUtils.GetEndPoint(line2, 0);
            XYZ b1 = CurveUtils.GetEndPoint(line2, 1);
            return (a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1))
                || (a0.IsAlmostEqualTo(b1) && a1.IsAlmostEqualTo(b0));
        }
    }
}
