// A short example: the library used as an add-in would, on the Revit stand-in in stubs/.
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using FennoVex.Common.ValueProviders.Implementations.ElementValues;
using FennoVex.GeometryAnalyzer.Analyzers;
using FennoVex.GeometryAnalyzer.ValueObjects;
using FennoVex.Revit.Extentions.InsertElements.VirtualGrid;
using FennoVex.Utilities.AppDomainUtils;

namespace FennoVex.Example
{
    /// <summary>
    /// XmlSerializer needs this public type's parameterless constructor and public read-write
    /// properties to write it and read it back below.
    /// </summary>
    public class GridNote
    {
        public string Group { get; set; }
        public int Count { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            // A document with a supply-air grid symbol, two instances of group G1 in one space and a part.
            var doc = new Document();
            var symbol = doc.AddElement(new FamilySymbol());
            // The supply classification goes on the symbol, which is what GetGridType is given
            // below, not on the instances.
            symbol.AddParameter(GlobalParametersVG.VirtualGridClassificationTypeParameter, GlobalParametersVG.VirtualGridSubComponentParameterValueSupply);
            var space = doc.AddElement(new Space());
            for (int i = 0; i < 2; i++)
                doc.AddElement(new FamilyInstance(symbol, space)).AddParameter(GlobalParametersVG.VirtualGridGroupIdParameter, "G1");
            var part = doc.AddElement(new Part());
            // A 1.2 by 0.6 rectangle in the XZ plane whose normal equals the frame normal passed
            // below; Newell's sum of its corner cross products is (0, -1.44, 0), which dotted with
            // (0, -1, 0) gives 1.44 > 0, so the stub counts it counter-clockwise and it is the
            // outline.
            part.SetGeometry(new Solid(new PlanarFace(new XYZ(0, -1, 0), Loop(new XYZ(0, 0, 0), new XYZ(1.2, 0, 0), new XYZ(1.2, 0, 0.6), new XYZ(0, 0, 0.6)))));

            var instances = new ElementsProviderOfType(typeof(FamilyInstance)).Provide(doc);
            // The stub numbers elements in adding order: symbol 1, space 2, instances 3 and 4,
            // part 5.
            Console.WriteLine("Family instances: " + string.Join(", ", instances.Select(e => e.Id)));
            Console.WriteLine("Grid type: " + VirtualGridTypeUtilities.GetGridType(symbol));
            var group = new VirtualGridGroupingManager().GetGroupElementsVG(space, "G1");
            Console.WriteLine("Group G1 in the space: " + string.Join(", ", group.Select(e => e.Id)));
            // The frame measures along X and Z, over which the rectangle above spans 1.2 and 0.6.
            var profile = PartAnalyzer.GetPartProfileCurveModel(part, new FrameVectorBase(new XYZ(0, -1, 0), new XYZ(1, 0, 0), new XYZ(0, 0, 1)));
            Console.WriteLine("Part outline: " + profile.Width + " x " + profile.Height);

            ConfigAppDomain.InitAppDomain("en", "FennoVex", "Example", "", "FennoVex example");
            ApplicationData.SerializeXml(new GridNote { Group = "G1", Count = group.Count }, "gridnote.xml");
            var note = (GridNote)ApplicationData.DeserializeXml(typeof(GridNote), "gridnote.xml");
            Console.WriteLine("Read back " + note.Group + "/" + note.Count + " from " + ApplicationData.GetFilePath("gridnote.xml"));
        }

        private static CurveLoop Loop(params XYZ[] points)
        {
            // Each point joins the next, and the modulo joins the last back to the first, so four
            // points give four lines closing the loop.
            return CurveLoop.Create(points.Select((p, i) => (Curve)Line.CreateBound(p, points[(i + 1) % points.Length])).ToList());
        }
    }
}
