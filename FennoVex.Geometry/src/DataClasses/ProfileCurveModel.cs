using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FennoVex.Geometry.DataClasses
{
    /// <summary>
    /// A face's outline, its openings, and the outline's width and height.
    /// </summary>
    public class ProfileCurveModel
    {
        public List<Curve> OuterLoop { get; set; }
        public List<List<Curve>> InnerLoops { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
