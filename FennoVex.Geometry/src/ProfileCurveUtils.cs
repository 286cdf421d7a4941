/*
 * Measures a planar face for a ProfileCurveModel: BaseProfileManager gives the counter-clockwise
 * outer loop and, when asked, the other loops as openings, and width and height are each the
 * spread of the outer loop's end points projected onto one of the two given directions.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using FennoVex.Geometry.DataClasses;

namespace FennoVex.Geometry
{
    public static class ProfileCurveUtils
    {
        /// <summary>
        /// The face's outline and size measured along the two directions; the openings only when
        /// includeInnerLoops is true.
        /// </summary>
        public static ProfileCurveModel GetFaceProfileModel(PlanarFace face, XYZ leftToRight, XYZ bottomToTop, bool includeInnerLoops)
        {
            List<Curve> outerLoop = BaseProfileManager.CalculateProfileFromFace(face).ToList();
            return new ProfileCurveModel
            {
                OuterLoop = outerLoop,
                InnerLoops = includeInnerLoops ? BaseProfileManager.CalculateInnerLoopsFromFace(face) : new List<List<Curve>>(),
                Width = GetExtent(outerLoop, leftToRight),
                Height = GetExtent(outerLoop, bottomToTop)
            };
        }

        private static double GetExtent(List<Curve> curves, XYZ direction)
        {
            // Normalising makes the spread a true length for a direction of any size: corners at x
            // 0 and 1.2 measured along (2, 0, 0) give 1.2 − 0 = 1.2, not 2.4.
            XYZ unit = direction.Normalize();
            List<double> positions = curves.SelectMany(c => new[] { c.GetEndPoint(0), c.GetEndPoint(1) })
                .Select(p => p.DotProduct(unit)).ToList();
            return positions.Max() - positions.Min();
        }
    }
}
