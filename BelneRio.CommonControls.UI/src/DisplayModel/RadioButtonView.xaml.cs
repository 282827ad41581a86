/*
 * Code-behind that only loads the control's XAML content.
 */
using System.Windows.Controls;

namespace BelneRio.CommonControls.UI.DisplayModel;

public partial class RadioButtonView : UserControl
{
  public RadioButtonView()
  {
    InitializeComponent();
  }
}
