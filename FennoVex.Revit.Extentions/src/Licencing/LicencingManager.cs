/*
 * A static facade that forwards license-storage setup, verification, release and tool launching to
 * the NL methods on Hellper, and opens the configuration and checkout dialogs. Both launch methods
 * hand the start delegate to Hellper together with ShowMSG as its message callback.
 */
using System;
using System.Windows.Forms;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.AC.LicenseClient;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.Forms;
using FennoVex.Revit.Extentions.Utilities;

namespace FennoVex.Revit.Extentions.Licencing {


  public static class LicencingManager {
    public static Boolean ShowLicButton = false;

    /// <summary>
    /// Passes the dialog's nullable result through unchanged.
    /// </summary>
    public static Boolean? ShowNetworkLicenceConfigurationDialog() {
      ConfigurationDialog cfg = new ConfigurationDialog();
      return cfg.ShowDialog();
    }



    public static void CheckInitalized() {
      Hellper.VerifyStoresInitializedNL();
    }



    public static void InitalizeSharedStorage() {
      Hellper.InitializeSharedLicenseStorageNL();
    }


    public static void ShowCheckOutDialog() {
      CheckoutDialog co = new CheckoutDialog();
      co.ShowDialog();

    }


    /// <summary>
    /// Shown as a warning; both launch methods pass it to Hellper as the message callback.
    /// </summary>
    public static void ShowMSG(String message) {
      MessageBoxUtilities.ShowMessage(message, MessageBoxIcon.Warning, true, false);
    }



    public static void LaunchProtectedTool(Action startMethod) {
      Hellper.LaunchProtectedToolNL(startMethod, ShowMSG);
    }




    public static void ReleaseNetworkLicense(){
      Hellper.ReleaseNetworkLicenseNL();
    }



    /// <summary>
    /// Returns whatever bool Hellper yields for the Func&lt;bool&gt; start method.
    /// </summary>
    public static bool LaunchProtectedToolFunction(Func<bool> startMethod) {
      return Hellper.LaunchProtectedToolNL(startMethod, ShowMSG);

    }
  }


}
