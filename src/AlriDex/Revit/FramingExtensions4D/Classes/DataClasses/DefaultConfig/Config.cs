using System.ComponentModel;

namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class Config
    {
        /// <summary>
        /// The kind of framing a configuration builds.
        /// </summary>
        public enum ConfigurationType
        {
            [Description("<None>")]
            NONE,
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }
}
