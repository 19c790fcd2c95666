using Autodesk.Revit.DB;

namespace AlriDex.Revit.SmartAssemblies.TMP
    .DimensionSystem.DimensionComments;
/// <summary>
/// Applies a named line style to detail curves.
/// </summary>
public interface IDetailLineStyleSetter
{
    /// <summary>
    /// Sets the specified line style to the detail curve if needed.
    /// </summary>
    void SetDetailLineStyleIfNeeded(DetailCurve line, string lineStyleName);
}
