/*
 * Adds Framing and Framing Layer values to the mark parameters and writes them to an element
 * before the base parameters.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingExtensions4D.Classes
{
    public class MarkParametersWithFramingLayer : Mark.MarkParameters
    {
        public string Framing { get; set; }
        public string FramingLayer { get; set; } = "";


        public MarkParametersWithFramingLayer()
        {

        }

        /// <summary>
        /// Declared with new, not override, so a call through a base-typed reference runs only the
        /// base Apply and skips both framing parameters. FramingLayer defaults to an empty string
        /// and Framing to null.
        /// </summary>
        public new void Apply(Element element, bool applyFmWoodGrade = false)
        {
            FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
            FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);
            base.Apply(element, applyFmWoodGrade);
        }
    }
}
