using System.Runtime.CompilerServices;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Strings of this assembly's own table, Resources/ML/Strings.resx.
    /// </summary>
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The localized string; the default, or the key itself when none is given, when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = null)
        {
            return Ac.Mui.Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, defaultValue ?? mlCode, null, false, false);
        }
    }
}
