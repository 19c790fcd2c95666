/*
 * Declares AdvancedExportSettingsVisibility, a public class with no members or state.
 */
namespace AlriDex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class AdvancedExportSettingsVisibility
    {
    }
}
