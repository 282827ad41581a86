using System.Linq;

namespace BelneRio.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] NotAllowedInFileName = "<>:\"|?*".ToCharArray();

        /// <summary>
        /// Replaces the characters a file name may not hold with '_'; folder separators stay, so a
        /// name may still carry subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Select(c => c < ' ' || NotAllowedInFileName.Contains(c) ? '_' : c).ToArray());
        }
    }
}
