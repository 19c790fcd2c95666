using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses;

namespace AlriDex.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A rule shown in a settings tab, named after the members it frames.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }
}
