using Autodesk.Revit.DB;

namespace BelneRio.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// True when end point 0 matches end point 0 and 1 matches 1, within Revit's tolerance; a line
        /// drawn the other way is not equal, as LineComparer hashes the end points in order.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            XYZ a0 = CurveUtils.GetEndPoint(line1, 0), a1 = CurveUtils.GetEndPoint(line1, 1);
            XYZ b0 = CurveUtils.GetEndPoint(line2, 0), b1 = CurveUtils.GetEndPoint(line2, 1);
            return a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1);
        }
    }

    public static class CurveUtils
    {
        public static XYZ GetEndPoint(Curve curve, int index) => curve.GetEndPoint(index);
    }
}
