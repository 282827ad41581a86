using System.Collections.Generic;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing
{
    /// <summary>
    /// The frame of one host, as the host stores it.
    /// </summary>
    public class TotalFrame
    {
        /// <summary>
        /// Present for wall frames only.
        /// </summary>
        public CommonWallFrameInfo CommonWallFrameInfo { get; set; }

        public List<BracingGroupSegment> BracingGroupSegments { get; set; } = new List<BracingGroupSegment>();
    }

    public class CommonWallFrameInfo
    {
    }

    /// <summary>
    /// A segment of a bracing group: the beams it braces, by UniqueId.
    /// </summary>
    public class BracingGroupSegment
    {
        public List<string> BeamUids { get; set; } = new List<string>();
    }
}
