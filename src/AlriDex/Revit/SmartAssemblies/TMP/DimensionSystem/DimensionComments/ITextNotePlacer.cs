/*
 * Declares one contract: take a list of DimensionInfo, a DimensioningType and a priority
 * DimensionableItemType, create text notes, and return TextNoteExtendedInfo records describing
 * them.
 */
using AlriDex.WorkshopDrawings.TextNote.Persistance;
using Autodesk.Revit.DB;

namespace AlriDex.Revit.SmartAssemblies.TMP
    .DimensionSystem.DimensionComments;

public interface ITextNotePlacer
{
    /// <summary>
    /// Creates text notes and returns their information.
    /// </summary>
    List<TextNoteExtendedInfo> CreateTextNotes(
        List<DimensionInfo>         all,
        DimensioningType            dimType,
        AlriDex.Revit.FramingExtensions4D.Forms.SmartAssemblies
            .Priority.DimensionableItemType priorityType);
}
