using System.Windows.Forms;
using FennoVex.Utilities.AppDomainUtils;

namespace FennoVex.Revit.Extentions.Utilities
{
    public static class MessageBoxUtilities
    {
        /// <summary>
        /// Shows the message with an OK button, captioned with the component's display name. The
        /// help button opens the help address.
        /// </summary>
        public static void ShowMessage(string message, MessageBoxIcon icon, bool topMost, bool displayHelpButton)
        {
            string caption = ConfigAppDomain.GetComponentDisplayName();
            using (Form owner = new Form { TopMost = topMost })
            {
                if (displayHelpButton)
                    MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, 0, ConfigAppDomain.GetHelpUrl());
                else
                    MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, icon);
            }
        }
    }
}
