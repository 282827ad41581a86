/*
 * Code-behind for a WPF window that adds no behavior beyond what its XAML markup defines.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    ///     Логика взаимодействия для MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        /// <summary>
        /// Loads the window's XAML markup when the window is constructed.
        /// </summary>
        public MultiSelectOkCancelWindow() { this.InitializeComponent(); }
    }
}
