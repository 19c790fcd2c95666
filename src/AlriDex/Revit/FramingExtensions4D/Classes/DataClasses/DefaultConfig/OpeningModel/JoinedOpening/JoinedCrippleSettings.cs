/*
 * Adds a start offset and a flag for placing top cripples by a virtual header to the inherited top
 * cripple settings.
 */
namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening {

    using FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;

    using Utilities;

    public class JoinedCrippleSettings : TopCrippleSettings {

        public double StartOffset { get; set; }

        public bool TopCripplesPlacingByVirtualHeader { get; set; }

        public JoinedCrippleSettings() { }

        /// <summary>
        /// Fills this instance from the given top cripple settings through a reflection helper;
        /// this constructor does not set StartOffset or TopCripplesPlacingByVirtualHeader itself.
        /// </summary>
        public JoinedCrippleSettings(TopCrippleSettings settings) { ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this); }

    }

}
