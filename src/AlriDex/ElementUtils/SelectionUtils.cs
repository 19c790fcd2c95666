/*
 * Turns the current selection into elements: each selected id is looked up in the UI document's
 * document, one element per id.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlriDex.ElementUtils
{
    public static class SelectionUtils
    {
        /// <summary>
        /// The selected elements, in selection order.
        /// </summary>
        public static List<Element> GetSelectionElements(UIDocument uiDoc) =>
            uiDoc.Selection.GetElementIds().Select(uiDoc.Document.GetElement).ToList();
    }
}
