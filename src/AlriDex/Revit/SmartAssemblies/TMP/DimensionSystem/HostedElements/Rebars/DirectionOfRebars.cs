/*
 * Four rebar direction cases, with FromViewer listed apart from Horizontal, Vertical and Diagonal.
 */
namespace AlriDex.Revit.SmartAssemblies.TMP
    .DimensionSystem.HostedElements.Rebars;

public enum DirectionOfRebars
{
    Horizontal,
    Vertical,
    Diagonal,
    
    FromViewer
}
