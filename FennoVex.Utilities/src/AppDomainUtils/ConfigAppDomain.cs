/*
 * Keeps string settings for the running component in the current AppDomain's named data slots, so
 * code loaded in the same AppDomain shares them without passing them around. SetValue writes a
 * slot and GetValue reads it back as text, returning the caller's default when the slot is empty
 * or the read throws; the other members wrap these two with a fixed key and default. InitAppDomain
 * stores the product and sub-product folder names under the keys ApplicationData reads, so calling
 * it before resolving paths makes those folders follow the stored names instead of the resource
 * defaults.
 */
using System;
using Ac.Products;


namespace FennoVex.Utilities.AppDomainUtils
{
   public class ConfigAppDomain
    {


        /// <summary>
        /// Reads the LibraryPathFull key, a different slot from the LibraryPath key that
        /// SetComponentLibaryPath writes; an unset value gives an empty string.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // Return defined Metric or Imperal if exist
            return GetValue("PelreLiaRevitBidExtentionsB66.LibraryPathFull", "");

        }



        /// <summary>
        /// Stores the path under the LibraryPath key that GetComponentLibaryPath reads.
        /// </summary>
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsB66.LibraryPath", path);
            }
            catch { }
        }


        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsB66.LibraryPath", "");

        }


        /// <summary>
        /// Uses its own key, separate from the LibraryPath key above, so the two paths are stored
        /// independently.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("FennoVex.Domain.LibraryPath", path);
            }
            catch { }
        }

        /// <summary>
        /// Return component libary path for all components
        /// </summary>
        /// <returns></returns>
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("FennoVex.Domain.LibraryPath", "");

            }
            catch { }
            return "";
        }
        /// <summary>
        /// Return component libary path for all components
        /// </summary>
        /// <returns></returns>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");

            }
            catch { }
            return "";
        }




        /// <summary>
        /// Writes value into the current AppDomain's data slot named code, replacing any earlier
        /// value; failures are swallowed, so the caller gets no signal that the write did not
        /// happen.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch { }
        }


        /// <summary>
        /// A slot holding a non-string object is returned through ToString, and a null slot or any
        /// exception returns defaulValue; a stored empty string counts as set and is returned
        /// rather than replaced by the default.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object obj = AppDomain.CurrentDomain.GetData(code);
                if (obj != null)
                    return obj.ToString();
                else
                    return defaulValue;
            }
            catch { }
            return defaulValue;
        }


        /// <summary>
        /// Inicialize this common values for AppDomain (component is not KK - condition)
        /// </summary>
        /// <returns></returns>
        public static void InitAppDomain(string LocalizationLanguage,
            string ApplicationData_ProductB66,
            string ApplicationData_SubProductB66, string HelpURL)
        {
            // Writes the language, help URL, product and sub-product folder names, then resets the
            // active function to empty. If the HideCancelButton call throws, the steps after it
            // are skipped and the exception is swallowed.
            try
            {
                SetValue("PelreLiaRevitBidExtentionsB66.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsB66.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductB66", ApplicationData_ProductB66);
                SetValue("ApplicationData_SubProductB66", ApplicationData_SubProductB66);
                Ac.ProgressBar.Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsB66.ActiveFunction", "");
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Inicialize this common values for AppDomain (component is not KK - condition)
        /// </summary>
        /// <returns></returns>
        public static void InitAppDomain(string LocalizationLanguage,
            string ApplicationData_ProductB66,
            string ApplicationData_SubProductB66, string HelpURL, string ComponentDisplayName)
        {
            // Runs the four-value initialisation, then stores the display name that
            // GetComponentDisplayName reads.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductB66, ApplicationData_SubProductB66 ,HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsB66.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsB66.ComponentName", componentName);
        }



        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsB66.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsB66.ActiveFunction", value);
        }
        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsB66.ActiveFunction", "");
        }

        /// <summary>
        /// An unset component name reads as tools4revit rather than as an empty string.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsB66.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsB66.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsB66.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsB66.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsB66.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens the stored help URL only when one is set; an empty value does nothing, and any
        /// exception from opening it is swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl("");
                if(!string.IsNullOrEmpty(url))
                Ac.Gui.Controls.HttpLinkLauncher.OpenLink(url);
            }
            catch (Exception )
            { }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {

          return GetValue("PelreLiaRevitBidExtentionsB66.HelpURL", defaultValue);
   
        }
        /// <summary>
        /// Metric / Imperal / ""
        /// </summary>
        /// <param name="unitType"></param>
        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch { }
        }
        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch { }
            return "";
        }


        /// <summary>
        /// Looks up the component parameter keyed AppGuid and uses its value plus the suffix
        /// HelpUrl as the AppDomain key: a value of X reads slot XHelpUrl. A missing parameter, a
        /// blank value, an unset slot or any exception, including one from a null component,
        /// returns an empty string.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                Parameter p = component.Parameters.Find(x => x.Key == "AppGuid");
                if (p != null)
                {
                    if (!string.IsNullOrWhiteSpace(p.Value))
                    {
                        string helpUrl = GetValue(p.Value + "HelpUrl", "");
                        if (!string.IsNullOrWhiteSpace(helpUrl))
                            return helpUrl;
                    }
                }
            }
            catch { }
            return string.Empty;
        }


          /// <summary>
          /// Slot name shared by SetDesiredLanguage and GetDesiredLanguage; it is a writable public
          /// static field, so assigning it elsewhere redirects both methods.
          /// </summary>
          public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// A null, empty or whitespace language is stored as en, so this method never leaves the
        /// slot blank.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue)
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// Slot names read by GetPanelNameBySmartDock and GetDockVendorDomainValue.
        /// </summary>
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }
        /// <summary>
        /// Falls back to a fixed panel name when the slot is unset.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
