/*
 * A fixed-size dialog that shows the stored licence server address and, on Check out, asks
 * NetworkLicenseClient for a licence, putting the returned message, or the message of any
 * exception, in the label below the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.AC.LicenseClient;

namespace FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.Forms
{
    /// <summary>
    /// Shows the licence server's address and checks a licence out from it.
    /// </summary>
    public class CheckoutDialog : Form
    {
        private readonly Label _answer = new Label { Location = new Point(12, 72), Size = new Size(300, 60) };

        public CheckoutDialog()
        {
            Text = "Network licence";
            ClientSize = new Size(324, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Button checkOut = new Button { Text = "Check out", Location = new Point(12, 38), Width = 90 };
            Button close = new Button { Text = "Close", Location = new Point(237, 38), DialogResult = DialogResult.Cancel };
            checkOut.Click += OnCheckOut;
            CancelButton = close;
            // The address is read once, when the dialog is built, so a later change is not shown
            // until a new dialog is made.
            Controls.AddRange(new Control[] { new Label { Text = "Licence server: " + NetworkLicenseClient.ServerAddress, Location = new Point(12, 12), AutoSize = true }, checkOut, close, _answer });
        }

        private void OnCheckOut(object sender, EventArgs e)
        {
            try
            {
                NetworkLicenseClient.CheckOut(out string message);
                _answer.Text = message;
            }
            catch (Exception ex)
            {
                // CheckOut throws when the shared licence storage folder is missing, and that text
                // lands in the label too.
                _answer.Text = ex.Message;
            }
        }
    }
}
