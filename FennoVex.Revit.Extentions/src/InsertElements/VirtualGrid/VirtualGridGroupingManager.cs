/*
 * Serves virtual-grid group lookups by passing a space and group ID straight to RvtGroup, keeping
 * no state of its own.
 */
using FennoVex.Revit.Extentions.InsertElements.Grouping;
using FennoVex.Revit.Extentions.InsertElements.VirtualGrid.Grouping;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;

namespace FennoVex.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        /// <summary>
        /// Returns RvtGroup's list unchanged, with no null checks or filtering here.
        /// </summary>
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
