using System.IO;
using BelneRio.Utilities.AppDomainUtils;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The name as given for English; for another language "_&lt;language&gt;" stands before the
        /// extension, so "a.png" becomes "a_de.png".
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            var language = ConfigAppDomain.GetDesiredLanguage();
            if (language == "en")
                return fileName;

            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
