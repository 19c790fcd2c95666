using AlriDex.Wpf.Extensions.ObservableCollections;

namespace AlriDex.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A settings tab with its caption, icon, visibility and the rules it holds.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
    }
}
