namespace BelneRio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The advanced CNC export settings a nailing tab may show.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
