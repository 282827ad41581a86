using System.Diagnostics;

namespace BelneRio.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the link with the system's handler; an empty link opens nothing.
        /// </summary>
        public static void OpenLink(string link)
        {
            if (string.IsNullOrWhiteSpace(link))
                return;

            Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
        }
    }
}
