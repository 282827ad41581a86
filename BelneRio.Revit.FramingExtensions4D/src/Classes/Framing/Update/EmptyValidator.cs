/*
 * Accepts every curve for a frame without inspecting it, so even null returns true.
 */
using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update;

public class EmptyValidator : IOpeningCurveValidator
{
    public bool IsCurveValidForFrame( Curve c ) => true;
}
