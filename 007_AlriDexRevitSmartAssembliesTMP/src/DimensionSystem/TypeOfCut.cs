namespace AlriDex.Revit.SmartAssemblies.TMP.DimensionSystem;

[Flags]
public enum TypeOfCut
{
    /// <summary>
    /// INVALID is 0, the default for an unset field or an empty flag set.
    /// </summary>
    INVALID,

    Opening,
    Hole,
    Cut,
}
