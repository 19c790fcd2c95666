namespace AlriDex.WorkshopDrawings.TextNote.TextNotePossition;

/// <summary>
/// There are no named members, so default(PositionType) is 0, which no name matches.
/// </summary>
public enum PositionType
{
}
