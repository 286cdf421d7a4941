namespace FennoVex.Revit.Extentions.InsertElements.VirtualGrid
{
    /// <summary>
    /// Names and values of the parameters that virtual-grid families carry.
    /// </summary>
    public static class GlobalParametersVG
    {
        public const string VirtualGridClassificationTypeParameter = "VG_ClassificationType";
        public const string VirtualGridSubComponentParameter = "VG_SubComponent";
        public const string VirtualGridSubComponentParameterValueSupply = "Supply";
        public const string VirtualGridSubComponentParameterValueReturn = "Return";
        public const string VirtualGridSubComponentParameterValueSprinkler = "Sprinkler";

        /// <summary>
        /// Instance parameter holding the id of the group an inserted instance belongs to.
        /// </summary>
        public const string VirtualGridGroupIdParameter = "VG_GroupID";
    }
}
