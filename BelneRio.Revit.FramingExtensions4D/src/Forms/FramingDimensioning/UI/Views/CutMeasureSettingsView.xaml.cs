/*
 * Code-behind for a user control that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class CutMeasureSettingsView : UserControl
{
	public CutMeasureSettingsView()
	{
		InitializeComponent();
	}
}
