/*
 * Compares Revit lines using LineUtils for equality, and hashes the concatenated text of both
 * endpoints.
 */
using Autodesk.Revit.DB;

using System.Collections.Generic;

namespace BelneRio.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {

        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                var combined = $"{CurveUtils.GetEndPoint(obj, 0)}{CurveUtils.GetEndPoint(obj, 1)}";
                return combined.GetHashCode();
            }
            catch { }

            // Reached only when reading or formatting an endpoint throws; falls back to the
            // object's own hash.
            return obj.GetHashCode();
        }
    }
}
