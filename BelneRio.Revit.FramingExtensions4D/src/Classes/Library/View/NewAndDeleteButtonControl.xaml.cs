/*
 * Code-behind for a WPF user control that only loads its XAML markup when constructed and holds no
 * state.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Library.View;

/// <summary>
///     Логика взаимодействия для NewAndDeleteButtonControl.xaml
/// </summary>
public partial class NewAndDeleteButtonControl : UserControl
{
    public NewAndDeleteButtonControl() { this.InitializeComponent(); }
}
