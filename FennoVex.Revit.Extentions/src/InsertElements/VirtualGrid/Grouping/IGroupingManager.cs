/*
 * Contract for finding the family instances in a space that carry a given virtual-grid group id.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace FennoVex.Revit.Extentions.InsertElements.VirtualGrid.Grouping
{
    public interface IGroupingManager
    {
        List<FamilyInstance> GetGroupElementsVG(Space space, string groupID);
    }
}
