/*
 * Renames a Revit view to a prefixed name and can retry with numbered variants. Each attempt is
 * checked by reading the name back from the view. A warning goes to the assembly error log when
 * the final name differs from the requested one.
 */
using BelneRio.ElementUtils;
using BelneRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using BelneRio.Revit.FramingExtensions4D.Resources.ML;
using Autodesk.Revit.DB;
using System;
using BelneRio.WorkshopDrawings.Assembly.Log;

namespace BelneRio.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        

        /// <summary>
        /// Tries to give the view the name prefix + name. The return value is false only when the
        /// view ends up with a name other than prefix + name, even if a numbered variant was
        /// applied, or when an exception stops the renaming. A null view or a blank combined name
        /// returns true.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string newName = name;

                        string baseName = newName;
                        // Trailing digits are stripped so the numbering restarts from the base.
                        // For example, "View 3" becomes "View ". At least one character is kept,
                        // so "123" stops at "1".
                        while (baseName.Length > 1 && Char.IsDigit(baseName[baseName.Length - 1]))
                        {
                            baseName = baseName.Substring(0, baseName.Length - 1);
                        }

                        // Each pass tries the current candidate and prepares the next one. After
                        // 50 candidates the loop ends quietly, and the check below decides the
                        // result.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newName);
                                if (view.GetViewName() == viewNamePrefix + newName)
                                {
                                    break;
                                }
                                else if (baseName[baseName.Length - 1] != ' ')
                                {
                                    baseName += " ";
                                }
                                newName = baseName + i.ToString();
                            }
                            catch
                            {
                                // A throwing call switches to the requested name with the counter
                                // appended and no space. For example, "Plan" becomes "Plan1" after
                                // the first pass.
                                newName = name + i.ToString();
                            }  
                        }
                    }
                    else
                    {
                       // An exception here reaches the outer catch, so the method returns false
                       // without logging.
                       view.SetViewName(viewNamePrefix + name); 
                    }

                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(ReportItemType.Warning, view, String.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }
                        return false;
                    }
                }
            }
            catch 
            {
                return false;
            }
            return true;
        }
    }
}
