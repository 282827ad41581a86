using System.Collections.Generic;
using Autodesk.Revit.DB;
using BelneRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace BelneRio.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// The report of what went wrong while making assembly drawings.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, Element Element, string Message)> Items { get; } = new List<(ReportItemType, Element, string)>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add((type, element, message));
        }
    }
}
