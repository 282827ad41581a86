/*
 * Resolves assembly drawing string keys through this assembly's own string table; a key with no
 * entry comes back unchanged.
 */
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;

namespace BelneRio.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Keys of the assembly drawings' strings.
    /// </summary>
    public static class SmartAssemblies
    {
        /// <summary>
        /// The key's value includes its class prefix.
        /// </summary>
        public const string warnSettingAssemblyViewNameFailed = "SmartAssemblies.warnSettingAssemblyViewNameFailed";
    }

    public static class SmartAssembliesML
    {
        public static string GetString(string key) => FramingLocalizationUtils.GetString(key);
    }
}
