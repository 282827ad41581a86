// Stand-in for Revit's UI API (Autodesk.Revit.UI), which only the Revit host provides: the
// application's library paths, selection filters, and a TaskDialog that prints to the console.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private IDictionary<string, string> _libraryPaths = new Dictionary<string, string>();
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);
        public void SetLibraryPaths(IDictionary<string, string> paths) => _libraryPaths = new Dictionary<string, string>(paths);
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ApplicationServices.ControlledApplication ControlledApplication { get; } = new ApplicationServices.ControlledApplication();
    }

    public enum TaskDialogResult { None, Ok, Cancel, Yes, No, Close }

    public static class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine($"[{title}] {mainInstruction}");
            return TaskDialogResult.Close;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public interface ISelectionFilter
    {
        bool AllowElement(DB.Element elem);
        bool AllowReference(DB.Reference reference, DB.XYZ position);
    }
}
