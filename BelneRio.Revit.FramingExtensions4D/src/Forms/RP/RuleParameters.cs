using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses;
using BelneRio.Wpf.Extensions.ObservableCollections;

namespace BelneRio.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A group of settings shown as one tab of a configuration node.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; set; }
        string GroupName { get; set; }
        StudType StudsType { get; set; }
        string DisplayName { get; set; }
    }

    /// <summary>
    /// A node of a configuration tree with the setting groups it shows.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }

    /// <summary>
    /// One setting; its value may itself be a collection of setting groups.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }
}
