/*
 * Code-behind for a WPF user control; all of its content and behavior come from its XAML markup.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;


namespace BelneRio.Revit.FramingExtensions4D.Classes.Library.View
{
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete() { this.InitializeComponent(); }
    }
}
