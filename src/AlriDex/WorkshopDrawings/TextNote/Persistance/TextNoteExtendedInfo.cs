namespace AlriDex.WorkshopDrawings.TextNote.Persistance;

public class TextNoteExtendedInfo
{
}
