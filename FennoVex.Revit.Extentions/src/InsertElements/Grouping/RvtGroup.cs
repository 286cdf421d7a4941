using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using FennoVex.ElementUtils;
using FennoVex.Revit.Extentions.InsertElements.VirtualGrid;

namespace FennoVex.Revit.Extentions.InsertElements.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The family instances of the space's document that stand in that space and carry the
        /// group id; an empty list for a null space or an empty group id.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            if (space == null || string.IsNullOrEmpty(groupID))
            {
                return new List<FamilyInstance>();
            }
            return new FilteredElementCollector(space.Document).OfClass(typeof(FamilyInstance)).ToElements()
                .Cast<FamilyInstance>()
                .Where(instance => instance.Space != null && instance.Space.Id == space.Id
                    && instance.GetParameter(GlobalParametersVG.VirtualGridGroupIdParameter)?.AsString() == groupID)
                .ToList();
        }
    }
}
