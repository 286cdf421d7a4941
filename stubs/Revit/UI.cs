// Stand-in for the Revit UI and application services: the add-in's start-up application with the
// family library folders, and TaskDialog, which writes to the console here instead of showing a dialog.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);
        public void SetLibraryPaths(IDictionary<string, string> paths) { _libraryPaths = new Dictionary<string, string>(paths); }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public Autodesk.Revit.ApplicationServices.ControlledApplication ControlledApplication { get; } =
            new Autodesk.Revit.ApplicationServices.ControlledApplication();
    }

    public enum TaskDialogResult { Close }

    public static class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }
}
