using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace FennoVex.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }
        public int GetHashCode(Line obj)
        {
            try
            {
                XYZ ep1 = CurveUtils.GetEndPoint(obj, 0);
                XYZ ep2 = CurveUtils.GetEndPoint(obj, 1);
                // Hash comes from the text of both end points in either order, so a reversed line
                // hashes the same, as AreLinesEqual calls it equal.
                return ep1.ToString().GetHashCode() ^ ep2.ToString().GetHashCode();
            }
            catch { }
            // If reading an end point throws, the line's own hash is used instead.
            return obj.GetHashCode();
        }
    }
}
