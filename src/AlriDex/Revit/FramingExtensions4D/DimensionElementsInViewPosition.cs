namespace AlriDex.Revit.FramingExtensions4D;

/// <summary>
/// Where dimensioned elements sit as the view sees them.
/// </summary>
public enum DimensionElementsInViewPosition
{
    Front,
    Back,
    Sides
}
