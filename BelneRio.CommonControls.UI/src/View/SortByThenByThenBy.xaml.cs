/*
 * Code-behind that, like the filtering view, creates a WpfStylesPreload and discards it, then runs
 * InitializeComponent.
 */
using System.Windows.Controls;
using BelneRio.Wpf.Styles;

namespace BelneRio.CommonControls.UI.View;

public partial class SortByThenByThenBy : UserControl
{
  public SortByThenByThenBy()
  {
    var _ = new WpfStylesPreload();
    InitializeComponent();
  }
}
