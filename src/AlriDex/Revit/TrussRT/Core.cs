/*
 * Finds a grid family instance in the current Revit selection and passes it, with the auto flag
 * and truss mode, to the Modify3DGrid overload that does the modification.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using AlriDex.Revit.Extentions;
using AlriDex.ElementUtils;
using AlriDex.Geometry;
using AlriDex.Utilities;

using Ac.Mui;
using AlriDex.Revit.SmartTags;
using AlriDex.Common;

namespace AlriDex.Revit.TrussRT;
public partial class Core {       
    #region ModifyTruss

    void Modify3DGrid(bool auto, string trussmode) {
        MuiProgress.Status("Reading model...");

        List<Element> steelElements = SelectionUtils.GetSelectionElements(uiApp.ActiveUIDocument);
        FamilyInstance grid = null;

        foreach (Element elem in steelElements) {

            if (elem is FamilyInstance tempGrid) {
                if (tempGrid.Symbol.Family.Name.CompareByLeft(FAMILY_GRID_LEFTPART))
                {
                    // Only the first matching instance is kept; the break skips any later matches.
                    grid = tempGrid;
                    break;
                }
            }
        }

        // If nothing in the selection matched, grid is still null here and is passed on as null.
        Modify3DGrid(grid, auto, trussmode);
    }

    #endregion
}
