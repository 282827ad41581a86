/*
 * Collects tab settings through chained setters and turns them into a
 * TreeViewTabProviderWithAddRemove in a single Build call. InitNew starts a fresh builder, each
 * Set method stores one value and returns the same builder, and Build copies the stored values
 * into a new view model. Nothing is checked along the way, so reference values that were never set
 * reach the tab as null.
 */
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class AddRemoveConfigurationTabBuilder
{
    /// <summary>
    /// Default inner image, kept when SetTabInnerImage is not called. Calling SetTabInnerImage with
    /// null replaces it with null.
    /// </summary>
    private string _tabInnerImage = @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";

    private string _tagName;
    private string _displayName;
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private object _dataContext;

    public static AddRemoveConfigurationTabBuilder InitNew()
    {
        return new AddRemoveConfigurationTabBuilder();
    }

    /// <summary>
    /// Like the other setters, it stores the value and returns this, so calls can be chained after
    /// InitNew in any order.
    /// </summary>
    public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
    {
        _tagName = tagName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
    {
        _displayName = displayName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
    {
        _tabInnerImage = tabInnerImage;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _addTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _removeTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
    {
        _dataContext = dataContext;
        return this;
    }

    /// <summary>
    /// Creates a new instance on every call, so one builder can produce several tabs with the same
    /// settings. The add and remove actions go to the constructor. The initializer values are
    /// applied after the constructor runs, so they win over anything the constructor set.
    /// </summary>
    public TreeViewTabProviderWithAddRemove Build()
    {
        var viewModel = new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
        {
            TAG = _tagName,
            DisplayName = _displayName,
            TabInnerImage = _tabInnerImage,
            TabOutterImageVisible = _tabOutterImageVisible,
            GroupBoxDisplayName = _groupBoxDisplayName,
            Data = _dataContext
        };

        return viewModel;
    }
}
