using System.Collections.Generic;
using AlriDex.Revit.FramingExtensions4D.Forms.RP;

namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening rule shown over two tabs; a parameter's value may itself be a collection of rules.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        public List<RuleParameter> RuleParameters { get; set; } = new List<RuleParameter>();
    }
}
