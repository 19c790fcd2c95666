namespace AlriDex.Revit.SmartAssemblies.TMP.DimensionSystem;

public class DimensionInfo
{
}

/// <summary>
/// There are no named members, so default(DimensioningType) is 0, which no name matches.
/// </summary>
public enum DimensioningType
{
}
