namespace AlriDex.Revit.SmartAssemblies.TMP;

/// <summary>
/// The orientation group of an assembly view.
/// </summary>
public enum ViewTypeAbstarct
{
    INVALID,
    FrontBack,
    LeftRight,
    TopBottom
}
