/*
 * Classifies a Revit family symbol as a Supply, Return or Sprinkler grid type by comparing string
 * parameter values in a fixed order, with Return as the fallback.
 */
using Autodesk.Revit.DB;

using FennoVex.ElementUtils;

namespace FennoVex.Revit.Extentions.InsertElements.VirtualGrid
{
    public static class VirtualGridTypeUtilities
    {
        /// <summary>
        /// The first check that matches wins, so a symbol that would satisfy both the Supply and
        /// Sprinkler checks is reported as Supply.
        /// </summary>
        public static VirtualGridType GetGridType(
            FamilySymbol gridFs
            )
        {
            if (gridFs != null)
            {
                // Each check has its own try block, so an exception while reading one parameter
                // skips only that check and lets the next run.
                try
                {
                    var parameter = gridFs.GetParameter(GlobalParametersVG.VirtualGridClassificationTypeParameter);

                    if (parameter != null && parameter.AsString() == GlobalParametersVG.VirtualGridSubComponentParameterValueSupply)
                    {
                        return VirtualGridType.Supply;
                    }
                }
                catch
                {
                }


                try
                {
                    var parameter = gridFs.GetParameter(GlobalParametersVG.VirtualGridClassificationTypeParameter);

                    if (parameter != null && parameter.AsString() == GlobalParametersVG.VirtualGridSubComponentParameterValueReturn)
                    {
                        return VirtualGridType.Return;
                    }
                }
                catch
                {
                }


                // Sprinkler reads a different parameter from the other two checks.
                try
                {
                    var parameter = gridFs.GetParameter(GlobalParametersVG.VirtualGridSubComponentParameter);

                    if (parameter != null && parameter.AsString() == GlobalParametersVG.VirtualGridSubComponentParameterValueSprinkler)
                    {
                        return VirtualGridType.Sprinkler;
                    }
                }
                catch
                {
                }
            }

            // A null symbol, missing parameters or unmatched values all end here, so these cases
            // return the same value as a genuine Return match.
            return VirtualGridType.Return;
        }
    }
}
