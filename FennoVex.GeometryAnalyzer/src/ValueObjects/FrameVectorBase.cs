using Autodesk.Revit.DB;

namespace FennoVex.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// A frame's directions: the normal picks the front face, the other two measure it.
    /// </summary>
    public class FrameVectorBase
    {
        public FrameVectorBase(XYZ normal, XYZ leftToRight, XYZ bottomToTop)
        {
            Normal = normal;
            LeftToRight = leftToRight;
            BottomToTop = bottomToTop;
        }

        public XYZ Normal { get; }
        public XYZ LeftToRight { get; }
        public XYZ BottomToTop { get; }
    }
}
