/*
 * Pairs a Revit XYZ point with a boolean flag, both set by the constructor and left as public
 * writable fields.
 */
using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class InersectionResult
    {
        public XYZ Point;
        /// <summary>
        /// Only stored here; this class never reads it.
        /// </summary>
        public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

        public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
        {
            Point = point;
            DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
        }
    }
}
