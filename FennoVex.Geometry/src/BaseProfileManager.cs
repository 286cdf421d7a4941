using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FennoVex.Geometry
{
    /// <summary>
    /// Splits a planar face's edge loops into its outline and its openings. The outline is the loop
    /// that runs counter-clockwise about the face normal, wherever it stands in the list.
    /// </summary>
    public static class BaseProfileManager
    {
        public static CurveArray CalculateProfileFromFace(PlanarFace face)
        {
            CurveArray profile = new CurveArray();
            CurveLoop outerLoop = face.GetEdgesAsCurveLoops().First(loop => loop.IsCounterclockwise(face.FaceNormal));
            foreach (Curve curve in outerLoop)
            {
                profile.Append(curve);
            }
            return profile;
        }

        public static List<List<Curve>> CalculateInnerLoopsFromFace(PlanarFace face)
        {
            return face.GetEdgesAsCurveLoops()
                .Where(loop => !loop.IsCounterclockwise(face.FaceNormal))
                .Select(loop => loop.ToList())
                .ToList();
        }
    }
}
