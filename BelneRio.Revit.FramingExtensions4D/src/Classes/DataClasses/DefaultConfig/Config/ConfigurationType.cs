using System.ComponentModel;

namespace BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>
    /// The kind of framing a configuration builds.
    /// </summary>
    public enum ConfigurationType
    {
        [Description("None")] NONE,
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }

    /// <summary>
    /// The host whose frame a configuration builds.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
