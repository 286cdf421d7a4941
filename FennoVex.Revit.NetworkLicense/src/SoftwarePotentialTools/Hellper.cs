using System;
using System.IO;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.AC.LicenseClient;

namespace FennoVex.Revit.NetworkLicense.SoftwarePotentialTools
{
    /// <summary>
    /// Runs tools only while a network licence is held. The shared licence storage keeps the
    /// licence server's address for every user of the machine.
    /// </summary>
    public static class Hellper
    {
        public static string SharedLicenseStorageFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "FennoVex", "NetworkLicense"); }
        }

        public static void InitializeSharedLicenseStorageNL()
        {
            Directory.CreateDirectory(SharedLicenseStorageFolder);
        }

        public static void VerifyStoresInitializedNL()
        {
            if (!Directory.Exists(SharedLicenseStorageFolder))
                throw new InvalidOperationException("The shared licence storage " + SharedLicenseStorageFolder + " is not initialized.");
        }

        public static void LaunchProtectedToolNL(Action startMethod, Action<string> showMessage)
        {
            LaunchProtectedToolNL(() => { startMethod(); return true; }, showMessage);
        }

        /// <summary>
        /// Without a licence the reason goes to showMessage and the tool does not run (false).
        /// </summary>
        public static bool LaunchProtectedToolNL(Func<bool> startMethod, Action<string> showMessage)
        {
            try
            {
                if (!NetworkLicenseClient.CheckOut(out string message))
                {
                    showMessage(message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                showMessage(ex.Message);
                return false;
            }
            return startMethod();
        }

        public static void ReleaseNetworkLicenseNL()
        {
            NetworkLicenseClient.Release();
        }
    }
}
