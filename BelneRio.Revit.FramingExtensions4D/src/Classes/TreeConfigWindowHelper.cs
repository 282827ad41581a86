/*
 * Merges XAML resource dictionaries holding combo box, header and tab templates of several framing
 * features into a tree configuration window so that it can render those pages. The truss member
 * numbering templates are merged only by the second method.
 */
using System;
using System.Windows;
using BelneRio.CommonControls.UI.TreeConfiguration;
using BelneRio.CommonControls.UI.Windows;

namespace BelneRio.Revit.FramingExtensions4D.Classes
{
    public static class TreeConfigWindowHelper
    {
        /// <summary>
        /// Дополняет словарь шаблонов Дефолтными настройками окна
        /// </summary>
        public static void SetTemplateDictionaries(TreeConfigMainWindow window)
        {
            // Each dictionary is loaded from a pack URI pointing into this assembly's compiled
            // XAML, and a path that names no compiled resource makes loading fail.
            ResourceDictionary cbs = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary headerTemplatesDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute) };

            ResourceDictionary smartAssemblies = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary smartAssembliesConfigTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary partConfigTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary joinConfigTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary rfConfigTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary workshop = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary cncMarkingWindow = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary markTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            ResourceDictionary trussNumberingTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };

            // Order matters for duplicate keys, because WPF searches merged dictionaries from the
            // last added back to the first. For example, a key in markTemplates would win over the
            // same key in cbs. The window must not be null, and each call adds new instances, so
            // calling this twice merges every dictionary a second time.
            window.Resources.MergedDictionaries.Add(cbs);
            window.Resources.MergedDictionaries.Add(headerTemplatesDictionary);
            window.Resources.MergedDictionaries.Add(smartAssemblies);
            window.Resources.MergedDictionaries.Add(smartAssembliesConfigTemplates);
            window.Resources.MergedDictionaries.Add(partConfigTemplates);
            window.Resources.MergedDictionaries.Add(joinConfigTemplates);
            window.Resources.MergedDictionaries.Add(rfConfigTemplates);
            window.Resources.MergedDictionaries.Add(workshop);
            window.Resources.MergedDictionaries.Add(cncMarkingWindow);
            window.Resources.MergedDictionaries.Add(markTemplates);

        }

        /// <summary>
        /// Merges only the truss member numbering tab templates. When called after
        /// SetTemplateDictionaries on the same window, its keys take precedence over equal keys in
        /// that set, because it is added last.
        /// </summary>
        public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
        {
            ResourceDictionary trussNumberingTemplates = new ResourceDictionary { Source = new Uri("pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute) };
            window.Resources.MergedDictionaries.Add(trussNumberingTemplates);
        }

    }
}
