/*
 * Code-behind for a WPF user control whose content is defined entirely in its XAML markup.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    ///     Логика взаимодействия для MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the XAML markup and builds the control's element tree.
        /// </summary>
        public MultiSelectItemsWithCombobox() { this.InitializeComponent(); }
    }
}
