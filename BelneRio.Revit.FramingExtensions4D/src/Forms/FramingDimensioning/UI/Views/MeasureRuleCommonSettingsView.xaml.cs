/*
 * Loads the XAML, then makes OrderedMeasureDetails both a drag source and a drop target so its
 * items can be rearranged by dragging.
 */
using GongSolutions.Wpf.DragDrop;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace BelneRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class MeasureRuleCommonSettingsView : UserControl
{
	public MeasureRuleCommonSettingsView()
	{
		this.InitializeComponent();
		DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
		DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
	}
}
