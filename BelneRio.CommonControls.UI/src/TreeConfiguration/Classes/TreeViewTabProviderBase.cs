using BelneRio.Wpf.Extensions.Base;

namespace BelneRio.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A tab of a configuration tree window: its tag and the caption it shows.
/// </summary>
public class TreeViewTabProviderBase : BindableBase
{
  private string _tag;
  private string _displayName;

  public string TAG
  {
    get => _tag;
    set => SetProperty( ref _tag, value );
  }

  public string DisplayName
  {
    get => _displayName;
    set => SetProperty( ref _displayName, value );
  }
}
