/*
 * Code-behind for a WPF user control with no logic of its own beyond loading its XAML.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    ///     Логика взаимодействия для NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        /// <summary>
        /// Builds the control's element tree from its markup.
        /// </summary>
        public NewAndDeleteButtonControlVertical() { this.InitializeComponent(); }
    }
}
