using AlriDex.Common.Model;

namespace AlriDex.Revit.FramingExtensions4D;

public static class GLOBAL_SETTINGS
{
    /// <summary>
    /// Shows every node of the settings trees, whatever the tool hides.
    /// </summary>
    public static bool OPEN_ALL_TREE;

    public static UserProficiencyLevel UserProficiencySmartDimensions;
}
