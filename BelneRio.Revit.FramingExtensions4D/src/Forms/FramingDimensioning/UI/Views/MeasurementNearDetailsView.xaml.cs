/*
 * Code-behind for the measurement near-details control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class MeasurementNearDetailsView : UserControl
{
	public MeasurementNearDetailsView()
	{
		InitializeComponent();
	}
}
