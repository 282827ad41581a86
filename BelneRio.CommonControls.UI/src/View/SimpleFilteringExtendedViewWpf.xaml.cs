/*
 * Code-behind that only loads the control's XAML content.
 */
using System.Windows.Controls;

namespace BelneRio.CommonControls.UI.View;

public partial class SimpleFilteringExtendedViewWpf : UserControl
{
  public SimpleFilteringExtendedViewWpf()
  {
    InitializeComponent();
  }
}
