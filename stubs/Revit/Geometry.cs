// Stand-in for the Revit API's geometry (Autodesk.Revit.DB): points, lines, curve loops and the
// solid faces of an element, with only the members the project calls. The PlanarFace and Solid
// constructors and Element.SetGeometry are the stand-in's plain way to give a part its solid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        private const double Tolerance = 1e-9;

        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator *(XYZ a, double f) => new XYZ(a.X * f, a.Y * f, a.Z * f);

        public double DotProduct(XYZ other) => X * other.X + Y * other.Y + Z * other.Z;
        public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public XYZ Normalize() => this * (1 / GetLength());
        public bool IsAlmostEqualTo(XYZ other) => (this - other).GetLength() <= Tolerance;

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.#########}, {1:0.#########}, {2:0.#########})", X, Y, Z);
    }

    public abstract class GeometryObject { }

    public abstract class Curve : GeometryObject
    {
        private readonly XYZ[] _ends;
        protected Curve(XYZ start, XYZ end) { _ends = new[] { start, end }; }
        public XYZ GetEndPoint(int index) => _ends[index];
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }

        /// <summary>
        /// Revit's Line.CreateBound throws when the points are closer than its short-curve
        /// tolerance; this stub makes any line, even one of zero length.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new Line(endpoint1, endpoint2);
    }

    public class CurveArray : IEnumerable
    {
        private readonly List<Curve> _curves = new List<Curve>();
        public int Size => _curves.Count;
        public void Append(Curve curve) => _curves.Add(curve);
        public IEnumerator GetEnumerator() => _curves.GetEnumerator();
    }

    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> _curves = new List<Curve>();

        /// <summary>
        /// Revit's CurveLoop.Create throws when the curves are not contiguous; this stub accepts
        /// any list in any order.
        /// </summary>
        public static CurveLoop Create(IList<Curve> curves)
        {
            var loop = new CurveLoop();
            foreach (var curve in curves) loop.Append(curve);
            return loop;
        }

        public void Append(Curve curve) => _curves.Add(curve);

        /// <summary>Sign of the loop's area about the normal (Newell's method).</summary>
        public bool IsCounterclockwise(XYZ normal)
        {
            XYZ sum = new XYZ(0, 0, 0);
            foreach (var curve in _curves)
                sum = sum + curve.GetEndPoint(0).CrossProduct(curve.GetEndPoint(1));
            return sum.DotProduct(normal) > 0;
        }

        public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Options { }

    public abstract class Face : GeometryObject
    {
        private readonly List<CurveLoop> _loops;
        protected Face(IEnumerable<CurveLoop> loops) { _loops = loops.ToList(); }
        public IList<CurveLoop> GetEdgesAsCurveLoops() => _loops.ToList();
    }

    public class PlanarFace : Face
    {
        public PlanarFace(XYZ faceNormal, params CurveLoop[] loops) : base(loops) { FaceNormal = faceNormal; }
        public XYZ FaceNormal { get; }
    }

    public class FaceArray : IEnumerable
    {
        private readonly List<Face> _faces;
        internal FaceArray(IEnumerable<Face> faces) { _faces = faces.ToList(); }
        public IEnumerator GetEnumerator() => _faces.GetEnumerator();
    }

    public class Solid : GeometryObject
    {
        public Solid(params Face[] faces) { Faces = new FaceArray(faces); }
        public FaceArray Faces { get; }
    }

    public class GeometryElement : IEnumerable<GeometryObject>
    {
        private readonly List<GeometryObject> _objects;
        internal GeometryElement(IEnumerable<GeometryObject> objects) { _objects = objects.ToList(); }
        public IEnumerator<GeometryObject> GetEnumerator() => _objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Element
    {
        private GeometryObject[] _geometry = new GeometryObject[0];
        public void SetGeometry(params GeometryObject[] geometry) { _geometry = geometry; }
        /// <summary>
        /// The options are ignored here, so detail level or view never change the geometry, unlike
        /// in Revit.
        /// </summary>
        public GeometryElement get_Geometry(Options options) => new GeometryElement(_geometry);
    }

    public class Part : Element { }
}
