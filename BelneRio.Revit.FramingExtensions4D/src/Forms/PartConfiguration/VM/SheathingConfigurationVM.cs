namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing settings a connection tab may show.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
