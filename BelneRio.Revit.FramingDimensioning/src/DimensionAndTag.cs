/*
 * Holds a Revit dimension and an independent tag together, so the two can be passed around as one
 * mutable value.
 */
using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers {
    public class DimensionAndTag {
        public Dimension Dimension { get; set; }

        public IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both references as given, without null checks.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag) {
            Dimension = dimension;
            Tag = tag;
        }
    }
}
