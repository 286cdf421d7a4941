using System.IO;
using NetworkLicenseService;

namespace FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.AC.LicenseClient
{
    /// <summary>
    /// Asks the licence server, whose address is kept in the shared licence storage, for a network
    /// licence, and gives the held licence back.
    /// </summary>
    public static class NetworkLicenseClient
    {
        private const string ProductName = "FennoVex Revit Extentions";
        private const string DefaultServerAddress = "localhost";
        private static string _heldLicenseId;

        private static string ServerAddressFile
        {
            get { return Path.Combine(Hellper.SharedLicenseStorageFolder, "LicenseServer.txt"); }
        }

        /// <summary>
        /// The saved address, or localhost while none is saved.
        /// </summary>
        public static string ServerAddress
        {
            get { return File.Exists(ServerAddressFile) ? File.ReadAllText(ServerAddressFile).Trim() : DefaultServerAddress; }
            set
            {
                Hellper.VerifyStoresInitializedNL();
                File.WriteAllText(ServerAddressFile, value.Trim());
            }
        }

        public static bool CheckOut(out string message)
        {
            Hellper.VerifyStoresInitializedNL();
            LicenseAnswer answer = LicenseServer.RequestLicense(ServerAddress, ProductName);
            message = answer.Message;
            if (answer.Granted)
                _heldLicenseId = answer.LicenseId;
            return answer.Granted;
        }

        public static void Release()
        {
            if (_heldLicenseId != null)
            {
                LicenseServer.ReleaseLicense(ServerAddress, _heldLicenseId);
                _heldLicenseId = null;
            }
        }
    }
}
