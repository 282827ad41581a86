/*
 * Stores and reads string settings as named data slots on the current AppDomain, so every assembly
 * loaded in the same domain sees the same values. SetValue and GetValue wrap AppDomain.SetData and
 * GetData, swallow exceptions, and return the caller's default when a key is unset. Most other
 * methods are typed accessors for one fixed key. InitAppDomain seeds language, help URL, product
 * and subproduct, which ApplicationData then uses to build folder paths. The Is… checks classify
 * the setup from the stored subproduct values.
 */
using System;
using System.Security;
using Autodesk.Revit.UI;
using System.Runtime.Versioning;
using BelneRio.ProgressBar;
using BelneRio.Utilities.WebUtils;

namespace BelneRio.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Key names for the language and vendor values; they are public mutable statics, so
        /// changing one redirects every later get and set that uses it.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which no setter in this class writes; the result is empty
        /// when the key is unset.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH59.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("BelneRio.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("BelneRio.Domain.LibraryPath", "");
            }
            catch
            {
            }

            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Stores value under code for the lifetime of the AppDomain. A later call with the same
        /// code overwrites it, and failures are ignored.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                var domain = AppDomain.CurrentDomain;
                domain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A stored object is returned through ToString. The default is used when the key is unset,
        /// because GetData then returns null, or when the lookup throws.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var domain = AppDomain.CurrentDomain;
                var value = domain.GetData(code);
                if (value != null)
                    return value.ToString();
                else
                    return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }

        /// <summary>
        /// True when either subproduct key equals "DOCUMENTATION" exactly; string == compares
        /// ordinally and is case-sensitive.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if(GetValue("ApplicationData_SubProductH59", "") == "DOCUMENTATION")
            {
                return true;
            }
            if(GetValue("ApplicationData_SubProductH59CLT", "") == "DOCUMENTATION")
            {
                return true;
            }

            return false; 
        }

        /// <summary>
        /// True for a subproduct of exactly "CLT" or "OAK"; only the general subproduct key is
        /// checked, not the CLT-specific one read by IsSmartDocumentation.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (GetValue("ApplicationData_SubProductH59", "") == "CLT" ||
                GetValue("ApplicationData_SubProductH59", "") == "OAK")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this check to switch to the static subproduct folder.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if(IsWoodFramingClt())
            {
                return true;
            }

            if(IsSmartDocumentation())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Seeds the base keys in one call, hides the progress bar's cancel button and resets the
        /// active function to empty. The whole sequence shares one swallowing catch, so if
        /// Progress.HideCancelButton throws, the reset of the active function is skipped.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH59, string ApplicationData_SubProductH59, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH59.LocalizationLanguage", LocalizationLanguage);
                                
                SetValue("PelreLiaRevitBidExtentionsH59.HelpURL", HelpURL);

                SetValue("ApplicationData_ProductH59", ApplicationData_ProductH59);
                SetValue("ApplicationData_SubProductH59", ApplicationData_SubProductH59);

                Progress.HideCancelButton();

                SetValue("PelreLiaRevitBidExtentionsH59.ActiveFunction", "");
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Same as the four-argument form, then stores the display name.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, 
            string ApplicationData_ProductH59, string ApplicationData_SubProductH59, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductH59, ApplicationData_SubProductH59, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsH59.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsH59.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsH59.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.ActiveFunction", "");
        }

        /// <summary>
        /// Falls back to a fixed component name when none has been set.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsH59.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsH59.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens the stored help URL through HttpLinkLauncher; any exception is swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();

                if (url != null)
                {
                    HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsH59.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Finds the component's AppGuid parameter and reads the domain key formed by appending
        /// "HelpUrl" to its value, so a value "abc" reads key "abcHelpUrl". Returns an empty string
        /// when the parameter is missing or blank, when the URL is blank, or when anything throws.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                var appGuidParam = component.Parameters.Find(x => x.Key == "AppGuid");
                if (appGuidParam != null && !string.IsNullOrWhiteSpace(appGuidParam.Value))
                {
                    var helpUrl = GetValue(appGuidParam.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(helpUrl))
                    {
                        return helpUrl;
                    }
                }
            }
            catch { }


            return string.Empty;
        }

        /// <summary>
        /// Null or blank input is stored as "en", so this method never stores an empty language.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Falls back to a fixed panel name when the vendor panel name key is unset.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }



}
