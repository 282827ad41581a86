/*
 * Bindable view model for a combo box that holds the selected value of type T and the
 * DisplayModel<T> entries offered for choice, and raises change notification through SetProperty
 * when either is replaced.
 */
using System.Collections.ObjectModel;
using BelneRio.Common.Model;
using BelneRio.Wpf.Extensions.Base;

namespace BelneRio.CommonControls.UI.DisplayModel;

public class ComboBoxVm<T> : BindableBase
{
  private T _currentItem;
  private ObservableCollection<DisplayModel<T>> _availableItems = new();

  public virtual T CurrentItem
  {
    get => _currentItem;
    set => SetProperty( ref _currentItem, value );
  }

  public ObservableCollection<DisplayModel<T>> AvailableItems
  {
    get => _availableItems;
    set => SetProperty( ref _availableItems, value );
  }
}
