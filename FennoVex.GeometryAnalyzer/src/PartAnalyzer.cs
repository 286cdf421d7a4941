/*
 * Finds a part's front planar face by the frame's normal and turns it into profile data: a curve
 * model oriented by the frame's left-to-right and bottom-to-top vectors, or the outer edge loop as
 * curves, optionally with its inner loops.
 */
using FennoVex.ElementUtils.PartUtilities;
using FennoVex.Geometry;
using FennoVex.Geometry.DataClasses;
using FennoVex.GeometryAnalyzer.ValueObjects;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace FennoVex.GeometryAnalyzer.Analyzers
{
    public static class PartAnalyzer
    {
        public static ProfileCurveModel GetPartProfileCurveModel(Part part, FrameVectorBase fv)
        {
            var face = PartUtilities.GetPartFrontFace(fv.Normal, part);

            return ProfileCurveUtils.GetFaceProfileModel(face, fv.LeftToRight, fv.BottomToTop, true);
        }

        public static List<Curve> GetPartProfile(Part part, FrameVectorBase fv)
        {
            // Delegates to the outer-loop method, so both profile overloads read the same face in
            // the same way.
            return GetPartOuterEdgeLoopCurveArray(part, fv).ToList();
        }

        public static List<Curve> GetPartProfile(Part part, FrameVectorBase fv, out List<List<Curve>> innerLoops)
        {
            // Looks up the face directly rather than reusing the outer-loop method, because the
            // inner loops come from that same face.
            var face = PartUtilities.GetPartFrontFace(fv.Normal, part);
            var curves = BaseProfileManager.CalculateProfileFromFace(face);
            // Each inner loop comes back as its own curve list through the out parameter, apart
            // from the returned outer loop.
            innerLoops = BaseProfileManager.CalculateInnerLoopsFromFace(face);

            return curves.ToList();
        }

        public static CurveArray GetPartOuterEdgeLoopCurveArray(Part part, FrameVectorBase fv)
        {
            PlanarFace face = PartUtilities.GetPartFrontFace(fv.Normal, part);

            return BaseProfileManager.CalculateProfileFromFace(face);
        }
    }
}
