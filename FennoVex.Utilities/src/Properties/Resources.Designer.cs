namespace FennoVex.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to the strings in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static readonly global::System.Resources.ResourceManager resourceMan =
            new global::System.Resources.ResourceManager("FennoVex.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static string ApplicationData_ProductB66
        {
            get { return resourceMan.GetString("ApplicationData_ProductB66"); }
        }

        internal static string ApplicationData_SubProductB66
        {
            get { return resourceMan.GetString("ApplicationData_SubProductB66"); }
        }
    }
}
