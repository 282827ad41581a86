using Autodesk.Revit.DB.Structure;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The localized name of the stud type (key "enumStudType&lt;member&gt;"; for steel the key
        /// "enumStudType&lt;member&gt;Steel" is tried first); empty when the table has none.
        /// </summary>
        public static string GetEnumName(StudType studType, ConfigurationType configurationType, StructuralMaterialType materialType, string tabTag)
        {
            var key = "enumStudType" + studType;
            if (materialType == StructuralMaterialType.Steel)
            {
                var steelName = FramingLocalizationUtils.GetString(key + "Steel", "");
                if (!string.IsNullOrEmpty(steelName))
                    return steelName;
            }
            return FramingLocalizationUtils.GetString(key, "");
        }
    }
}
