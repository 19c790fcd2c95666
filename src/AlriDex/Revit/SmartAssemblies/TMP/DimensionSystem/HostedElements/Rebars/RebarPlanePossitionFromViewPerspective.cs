/*
 * Four cases for how a rebar plane sits relative to the view.
 */
namespace AlriDex.Revit.SmartAssemblies.TMP
    .DimensionSystem.HostedElements.Rebars;

public enum RebarPlanePossitionFromViewPerspective
{
    Horizontal,
    Vertical,
    FrontBack,
    Diagonal
}
