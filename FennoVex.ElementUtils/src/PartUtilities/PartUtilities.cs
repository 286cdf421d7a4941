using Autodesk.Revit.DB;

namespace FennoVex.ElementUtils.PartUtilities
{
    public static class PartUtilities
    {
        /// <summary>
        /// The planar face of the part's solid geometry whose normal points along the given normal,
        /// or null when the part has none.
        /// </summary>
        public static PlanarFace GetPartFrontFace(XYZ normal, Part part)
        {
            XYZ direction = normal.Normalize();
            foreach (GeometryObject geometryObject in part.get_Geometry(new Options()))
            {
                if (geometryObject is Solid solid)
                {
                    foreach (Face face in solid.Faces)
                    {
                        if (face is PlanarFace planarFace && planarFace.FaceNormal.IsAlmostEqualTo(direction))
                            return planarFace;
                    }
                }
            }
            return null;
        }
    }
}
