/*
 * Checks a line comparer and the reading of a part's face profile along a view frame. BoxPart
 * builds a solid with a front face that has an opening and a plain side face. PartAnalyzer is
 * expected to pick the face that matches the frame, then return its outer loop, its openings and
 * its width and height. ProfileCurveUtils builds the same kind of model from one face handed to it
 * directly.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using FennoVex.Geometry;
using FennoVex.GeometryAnalyzer.Analyzers;
using FennoVex.GeometryAnalyzer.ValueObjects;
using Xunit;

namespace FennoVex.Tests
{
    public class GeometryTests
    {
        private static XYZ P(double x, double y, double z) => new XYZ(x, y, z);

        /// <summary>
        /// The modulo joins the last point back to the first, so four points give four lines and a
        /// closed loop.
        /// </summary>
        private static CurveLoop Loop(params XYZ[] points) =>
            CurveLoop.Create(points.Select((p, i) => (Curve)Line.CreateBound(p, points[(i + 1) % points.Length])).ToList());

        // A 4 x 1 x 3 box: the front face (normal -Y) is 4 wide and 3 high with a 1 x 1 opening
        // listed before the outer loop; the side face (normal +X) is 1 wide and 3 high.
        private static Part BoxPart()
        {
            var front = new PlanarFace(P(0, -1, 0),
                Loop(P(1, 0, 1), P(1, 0, 2), P(2, 0, 2), P(2, 0, 1)),
                Loop(P(0, 0, 0), P(4, 0, 0), P(4, 0, 3), P(0, 0, 3)));
            var side = new PlanarFace(P(1, 0, 0), Loop(P(4, 0, 0), P(4, 1, 0), P(4, 1, 3), P(4, 0, 3)));
            var part = new Document().AddElement(new Part());
            // The side face is passed first, so picking the front face cannot rest on face order,
            // only on the frame.
            part.SetGeometry(new Solid(side, front));
            return part;
        }

        /// <summary>
        /// The first vector matches the front normal; the expected 4 x 3 size corresponds to the X
        /// extent of 4 and the Z extent of 3.
        /// </summary>
        private static readonly FrameVectorBase Front = new FrameVectorBase(P(0, -1, 0), P(1, 0, 0), P(0, 0, 1));

        [Fact]
        public void LineComparerTreatsEqualAndReversedLinesAsOne()
        {
            var a = Line.CreateBound(P(0, 0, 0), P(1, 2, 3));
            // The first three lines are the same segment, counting the reversed one, and the last
            // differs only in its end Z, so two distinct lines remain.
            var lines = new[] { a, Line.CreateBound(P(0, 0, 0), P(1, 2, 3)), Line.CreateBound(P(1, 2, 3), P(0, 0, 0)), Line.CreateBound(P(0, 0, 0), P(1, 2, 4)) };

            // HashSet and Distinct both use GetHashCode before Equals, so a reversed line must
            // hash like its forward twin.
            Assert.Equal(2, new HashSet<Line>(lines, new LineComparer()).Count);
            Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
            Assert.False(new LineComparer().Equals(a, lines[3]));
        }

        [Fact]
        public void PartAnalyzerReadsTheFrontFacesOutlineOpeningAndSize()
        {
            var part = BoxPart();
            Assert.Equal(4, PartAnalyzer.GetPartOuterEdgeLoopCurveArray(part, Front).Size);
            var outline = PartAnalyzer.GetPartProfile(part, Front);
            Assert.Equal(4, outline.Count);
            // The outline starts at (0,0,0), so the outer loop is chosen even though the opening
            // is listed first.
            Assert.True(outline[0].GetEndPoint(0).IsAlmostEqualTo(P(0, 0, 0)));

            var same = PartAnalyzer.GetPartProfile(part, Front, out List<List<Curve>> innerLoops);
            Assert.Equal(outline, same);
            Assert.Equal(4, Assert.Single(innerLoops).Count);
            Assert.True(innerLoops[0][0].GetEndPoint(0).IsAlmostEqualTo(P(1, 0, 1)));

            var model = PartAnalyzer.GetPartProfileCurveModel(part, Front);
            Assert.Equal((4.0, 3.0), (model.Width, model.Height));
            Assert.Equal(outline, model.OuterLoop);
            Assert.Single(model.InnerLoops);

            // Seen along +X, the side face spans 1 in Y and 3 in Z and has no opening.
            var side = PartAnalyzer.GetPartProfileCurveModel(part, new FrameVectorBase(P(1, 0, 0), P(0, 1, 0), P(0, 0, 1)));
            Assert.Equal((1.0, 3.0), (side.Width, side.Height));
            Assert.Empty(side.InnerLoops);
        }

        [Fact]
        public void FaceProfileModelLeavesOpeningsOutWhenNotAsked()
        {
            // The 4 x 3 result below shows that Last() yields the front face; the side face has no
            // X extent.
            var face = (PlanarFace)((Solid)BoxPart().get_Geometry(new Options()).Single()).Faces.Cast<Face>().Last();
            // The direction vectors have lengths 2 and 5, yet the size stays 4 x 3, so only their
            // directions count; false leaves the opening out.
            var model = ProfileCurveUtils.GetFaceProfileModel(face, P(2, 0, 0), P(0, 0, 5), false);
            Assert.Empty(model.InnerLoops);
            Assert.Equal((4.0, 3.0), (model.Width, model.Height));
        }
    }
}
