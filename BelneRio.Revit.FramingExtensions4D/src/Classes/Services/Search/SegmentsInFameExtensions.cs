using System.Linq;
using BelneRio.Revit.FramingExtensions4D.Classes.Framing;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Services.Search
{
    public static class SegmentsInFameExtensions
    {
        /// <summary>
        /// The bracing group segment holding the beam; null when none does.
        /// </summary>
        public static BracingGroupSegment FindBracingGroupSegmentByBeamUid(this TotalFrame frame, string beamUid)
        {
            return frame.BracingGroupSegments.FirstOrDefault(segment => segment.BeamUids.Contains(beamUid));
        }
    }
}
