/*
 * A fixed-size dialog for editing the licence server address: it opens on the saved address, or
 * localhost when none is saved, and OK saves the trimmed text, closing only if the save works and
 * otherwise showing the error and staying open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.AC.LicenseClient;

namespace FennoVex.Revit.NetworkLicense.SoftwarePotentialTools.Forms
{
    /// <summary>
    /// Edits and saves the licence server's address.
    /// </summary>
    public class ConfigurationDialog : Form
    {
        private readonly TextBox _address = new TextBox { Location = new Point(12, 32), Width = 300 };
        private readonly Label _status = new Label { Location = new Point(12, 92), Size = new Size(300, 40) };

        public ConfigurationDialog()
        {
            Text = "Network licence configuration";
            ClientSize = new Size(324, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            _address.Text = NetworkLicenseClient.ServerAddress;
            Button ok = new Button { Text = "OK", Location = new Point(156, 62) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(237, 62), DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { new Label { Text = "Licence server address:", Location = new Point(12, 12), AutoSize = true }, _address, ok, cancel, _status });
        }

        /// <summary>
        /// True after OK has saved the address, false on Cancel.
        /// </summary>
        public new bool? ShowDialog()
        {
            // Any result but OK, closing by the title bar included, gives false; the nullable
            // result is never null.
            return base.ShowDialog() == DialogResult.OK;
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                // The OK button has no DialogResult of its own, so the form closes only through
                // the next line, which is skipped when the setter throws because the storage
                // folder is missing.
                NetworkLicenseClient.ServerAddress = _address.Text;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                _status.Text = ex.Message;
            }
        }
    }
}
