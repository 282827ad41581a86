/*
 * Stores left and right segment counts fixed at construction and answers whether exactly one
 * segment exists in total, lying on a single side.
 */
using System.Runtime.CompilerServices;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class LeftRightManager
    {
        int _leftSegmentsCount = 0;
        int _rightSegmentsCount = 0;

        public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
        {
            _leftSegmentsCount = leftSegmentsCount;
            _rightSegmentsCount = rightSegmentsCount;
        }

        public bool IsTopOrBottomSegmentSingleOne()
        {
            try
            {

                // True only for counts (1, 0) or (0, 1); for example (1, 1) or (2, 0) fall through
                // to false.
                if(_leftSegmentsCount == 1 && _rightSegmentsCount == 0)
                    return true;

                if (_leftSegmentsCount == 0 && _rightSegmentsCount == 1)
                    return true;

            }
            catch { }

            return false;
        }
    }
}
