/*
 * Constructs the view by running the library preload step first and only then loading its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Library.View;

public partial class MultiSelectWindow
{
    public MultiSelectWindow()
    {
        BelneRio.Wpf.Preload.Preloader.Load();
        InitializeComponent();
    }
}
