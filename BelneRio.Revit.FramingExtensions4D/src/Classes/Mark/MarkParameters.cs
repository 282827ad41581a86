using System.Collections.Generic;
using Autodesk.Revit.DB;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The mark values a framing member is given.
    /// </summary>
    public class MarkParameters
    {
        public string Mark { get; set; } = "";
        public string FmWoodGrade { get; set; } = "";

        /// <summary>
        /// Writes the values to the element's parameters; the wood grade only when asked.
        /// </summary>
        public void Apply(Element element, bool applyFmWoodGrade = false)
        {
            FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
            if (applyFmWoodGrade)
            {
                FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", FmWoodGrade);
            }
        }
    }

    /// <summary>
    /// The mark settings of a configuration: one row for each kind of stud.
    /// </summary>
    public class MarkConfig
    {
        public List<MarkParametersWithFramingLayer> StudsMarkParameters { get; set; } = new List<MarkParametersWithFramingLayer>();
    }
}
