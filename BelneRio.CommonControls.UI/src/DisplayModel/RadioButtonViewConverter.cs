/*
 * Multi-value converter that checks a radio button when its two bound values are equal and, once
 * the button is checked, writes the last seen item value back to both bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace BelneRio.CommonControls.UI.DisplayModel;

public class RadioButtonViewConverter : IMultiValueConverter
{
  private object _currentItemValue;

  public object Convert( object[] values, Type targetType, object parameter, CultureInfo culture )
  {
    try
    {
      var selectedValue = values[0];
      // Kept for ConvertBack, which returns whatever value the latest Convert call stored.
      _currentItemValue = values[1];

      return selectedValue.Equals( _currentItemValue );
    }
    catch
    {
      // Fewer than two values, or a null first value, end here and leave the button unchecked.
      return false;
    }
  }

  public object[] ConvertBack( object value, Type[] targetTypes, object parameter, CultureInfo culture )
  {
    if( (bool) value )
      return [_currentItemValue, _currentItemValue];
    return [Binding.DoNothing, Binding.DoNothing];
  }
}
