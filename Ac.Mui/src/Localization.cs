using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BelneRio.Utilities.AppDomainUtils;

namespace Ac.Mui
{
    /// <summary>
    /// Localized strings from each assembly's own table, Resources/ML/Strings.resx, in the language of
    /// ConfigAppDomain.GetDesiredLanguage(). A missing table or key gives the default.
    /// </summary>
    public static class Localization
    {
        private const string TableName = ".Resources.ML.Strings.resources";

        /// <summary>
        /// Each assembly's table, null for an assembly that has none.
        /// </summary>
        private static readonly ConcurrentDictionary<Assembly, ResourceManager> Tables = new ConcurrentDictionary<Assembly, ResourceManager>();

        /// <summary>
        /// The two flags are taken for the callers' signature and change nothing.
        /// </summary>
        public static string GetString(Assembly assembly, string key, string defaultValue, CultureInfo culture, bool flag1, bool flag2)
        {
            return Find(assembly, key, culture) ?? defaultValue;
        }

        /// <summary>
        /// The found string formatted with the arguments; the default when there is none.
        /// </summary>
        public static string GetString(Assembly assembly, string key, object[] args, string defaultValue, CultureInfo culture, bool flag1, bool flag2)
        {
            var found = Find(assembly, key, culture);
            return found != null ? string.Format(found, args ?? new object[0]) : defaultValue;
        }

        /// <summary>
        /// Looks the key up in the calling assembly's table; falls back to the key itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            return Find(Assembly.GetCallingAssembly(), key, null) ?? key;
        }

        /// <summary>
        /// Sets the Text of the container and of every control in it, recursively, from the container's
        /// assembly's table, keyed by the control's Name; controls without an entry keep theirs.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            var assembly = container.GetType().Assembly;
            SetText(assembly, container);
        }

        private static void SetText(Assembly assembly, Control control)
        {
            if (!string.IsNullOrEmpty(control.Name))
            {
                control.Text = Find(assembly, control.Name, null) ?? control.Text;
            }
            foreach (Control child in control.Controls)
            {
                SetText(assembly, child);
            }
        }

        private static string Find(Assembly assembly, string key, CultureInfo culture)
        {
            try
            {
                var manager = Tables.GetOrAdd(assembly, a =>
                {
                    var table = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(TableName, StringComparison.Ordinal));
                    return table == null ? null : new ResourceManager(table.Substring(0, table.Length - ".resources".Length), a);
                });
                if (manager == null || string.IsNullOrEmpty(key))
                    return null;

                return manager.GetString(key, culture ?? new CultureInfo(ConfigAppDomain.GetDesiredLanguage()));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
