/*
 * The severity of an entry in the assembly drawing error report.
 */
namespace BelneRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public enum ReportItemType
    {
        Error,
        Warning
    }
}
