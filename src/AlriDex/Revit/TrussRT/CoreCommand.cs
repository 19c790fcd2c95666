using Ac.Mui;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlriDex.Revit.TrussRT;

/// <summary>
/// The Revit command that sets the selected 3D grid to manual truss mode.
/// </summary>
[Transaction(TransactionMode.Manual)]
public partial class Core : IExternalCommand
{
    const string FAMILY_GRID_LEFTPART = "3D Grid";

    UIApplication uiApp;

    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        uiApp = commandData.Application;
        Modify3DGrid(false, "Manual");
        return Result.Succeeded;
    }

    /// <summary>
    /// Writes the truss mode and the auto flag (1 or 0) to the grid in one transaction; with no grid,
    /// reports so and changes nothing.
    /// </summary>
    void Modify3DGrid(FamilyInstance grid, bool auto, string trussmode)
    {
        if (grid == null)
        {
            MuiProgress.Status("No 3D grid in the selection.");
            return;
        }

        using (Transaction transaction = new Transaction(grid.Document, "Modify 3D Grid"))
        {
            transaction.Start();
            grid.LookupParameter("Truss Mode")?.Set(trussmode);
            grid.LookupParameter("Auto")?.Set(auto ? 1 : 0);
            transaction.Commit();
        }

        MuiProgress.Status("3D grid modified.");
    }
}
