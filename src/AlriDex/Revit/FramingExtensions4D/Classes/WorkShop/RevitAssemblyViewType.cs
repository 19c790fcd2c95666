namespace AlriDex.Revit.FramingExtensions4D.Classes.WorkShop;

/// <summary>
/// The kinds of assembly views a workshop drawing holds.
/// </summary>
public enum RevitAssemblyViewType
{
    DetailSectionA,
    DetailSectionB,
    PlanDetail,
    PlanTop,
    PlanBottom,
    UNKNOWN2,
    UNKNOWN3,
    UNKNOWN_MISSING_VIEW_REVERSED,
    UNKNOWN_MISSING_VIEW_REVERSED_ALTERNATE
}
