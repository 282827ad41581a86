/*
 * Limits a Revit pick to elements that pass a supplied stud filter and also belong to a bracing
 * group segment of their frame, matched by UniqueId.
 */
namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify
{
    public class BraceGroupElementSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        private readonly Autodesk.Revit.UI.Selection.ISelectionFilter _studFilter;

        public BraceGroupElementSelectionFilter(
            Autodesk.Revit.UI.Selection.ISelectionFilter studFilter)
        {
            _studFilter = studFilter;
        }

        public bool AllowElement(Autodesk.Revit.DB.Element elem)
        {

            if (_studFilter.AllowElement(elem))
            {
                // Exceptions from the lookup are swallowed, so the element is rejected instead of
                // breaking the pick.
                try
                {
                    var totFr = Classes.Selection.ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem, null);

                    if (totFr is not null)
                    {
                        var cWall = totFr.CommonWallFrameInfo;


                        if (cWall is not null)
                        {
                            // Only a segment match returns true; a missing frame or missing wall
                            // info falls through to false.
                            if (BelneRio.Revit.FramingExtensions4D.Classes.Services.Search.SegmentsInFameExtensions.FindBracingGroupSegmentByBeamUid(totFr, elem.UniqueId) is not null)

                                return true;
                        }
                    }
                }

                catch { }
            }

            return false;
        }

        public bool AllowReference(Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ position)
        {
            // Every reference is refused, so faces, edges or points can't be picked through this
            // filter.
            return false;
        }
    }
}
