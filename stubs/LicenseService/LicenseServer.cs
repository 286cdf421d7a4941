// Stand-in for the network-licence service, which can't be had here. It always refuses, naming the
// server that was asked; no key, setting or date makes it grant a licence.
namespace NetworkLicenseService
{
    public class LicenseAnswer
    {
        public bool Granted { get; set; }
        public string LicenseId { get; set; }
        public string Message { get; set; }
    }

    public static class LicenseServer
    {
        public static LicenseAnswer RequestLicense(string serverAddress, string product)
        {
            return new LicenseAnswer
            {
                Granted = false,
                Message = "The licence server '" + serverAddress + "' refused the request for " + product + ": no licence is available."
            };
        }

        public static void ReleaseLicense(string serverAddress, string licenseId) { }
    }
}
