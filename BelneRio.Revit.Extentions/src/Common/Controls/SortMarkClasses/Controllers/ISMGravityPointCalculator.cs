/*
 * Declares a single contract that turns a Revit element into a string.
 */
using Autodesk.Revit.DB;

namespace BelneRio.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public interface ISMGravityPointCalculator { string Compute(Element e); }
}
