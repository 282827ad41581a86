using System.Windows.Input;
using BelneRio.Wpf.Extensions.Base;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BelneRio.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A tab with its two illustration images, a group box caption, the data it edits, and commands that
/// add a tab beside it or remove it. The commands hand this tab to the given actions.
/// </summary>
public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
{
  private string _tabInnerImage;
  private string _tabOutterImage;
  private bool _tabOutterImageVisible = true;
  private string _groupBoxDisplayName;
  private object _data;

  public TreeViewTabProviderWithAddRemove( WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction )
    : this( addTabAction, removeTabAction, null, null )
  {
  }

  /// <summary>
  /// canAddTab and canRemoveTab, when given, enable the commands; without them a command is enabled
  /// when it has an action.
  /// </summary>
  public TreeViewTabProviderWithAddRemove( WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
    WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab )
  {
    AddTabCommand = new RelayCommandWithRS( _ => addTabAction?.Execute( this ),
      _ => addTabAction != null && ( canAddTab == null || canAddTab.Execute() ) );
    RemoveTabCommand = new RelayCommandWithRS( _ => removeTabAction?.Execute( this ),
      _ => removeTabAction != null && ( canRemoveTab == null || canRemoveTab.Execute() ) );
  }

  public ICommand AddTabCommand { get; }

  public ICommand RemoveTabCommand { get; }

  public string TabInnerImage
  {
    get => _tabInnerImage;
    set => SetProperty( ref _tabInnerImage, value );
  }

  public string TabOutterImage
  {
    get => _tabOutterImage;
    set => SetProperty( ref _tabOutterImage, value );
  }

  public bool TabOutterImageVisible
  {
    get => _tabOutterImageVisible;
    set => SetProperty( ref _tabOutterImageVisible, value );
  }

  public string GroupBoxDisplayName
  {
    get => _groupBoxDisplayName;
    set => SetProperty( ref _groupBoxDisplayName, value );
  }

  public object Data
  {
    get => _data;
    set => SetProperty( ref _data, value );
  }
}
