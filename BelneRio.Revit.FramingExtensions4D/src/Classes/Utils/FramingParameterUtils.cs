using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        /// <summary>
        /// Writes the value to the element's parameter of that name; false when it has none.
        /// </summary>
        public static bool SetParameterValue(Element element, string parameterName, string value)
        {
            var parameter = element.LookupParameter(parameterName);
            return parameter != null && parameter.Set(value);
        }

        /// <summary>
        /// The value of the element's parameter of that name; null when it has none.
        /// </summary>
        public static string GetParameterValue(Element element, string parameterName)
        {
            return element?.LookupParameter(parameterName)?.AsString();
        }
    }
}
