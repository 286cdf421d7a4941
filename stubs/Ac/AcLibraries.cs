// Stand-in for the maker's Ac libraries, which are not served: a product component with its
// key/value parameters, a link launcher that hands the link to the system's handler, and the
// progress bar's cancel-button switch, which has nothing to hide here.
using System.Collections.Generic;
using System.Diagnostics;

namespace Ac.Products
{
    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class Component
    {
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
    }
}

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        public static void OpenLink(string link)
        {
            Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
        }
    }
}

namespace Ac.ProgressBar
{
    public static class Progress
    {
        // There is no progress bar here, so there is no button to hide.
        public static void HideCancelButton() { }
    }
}
