/*
 * Contract for strategies that place a text note relative to a Revit dimension, giving its origin,
 * underline start point, alignment and line direction.
 */
using Autodesk.Revit.DB;

namespace AlriDex.WorkshopDrawings.TextNote.TextNotePossition;

public interface ITextNotePossitionStrategy
{
    XYZ GetTextNotePositionOrigin(Dimension dimension, PositionType simplifiedPosition);

    XYZ TextNodeUnderlineStartPossition(Dimension dimension, PositionType simplifiedPosition);
    
    /// <summary>
    /// Alignment and line direction depend only on the position type, not on a dimension.
    /// </summary>
    TextAlignFlags GetTextNoteTextAlignment(PositionType simplifiedPosition);
    
    XYZ GetTextNoteLineDirection(PositionType simplifiedPosition);
}
