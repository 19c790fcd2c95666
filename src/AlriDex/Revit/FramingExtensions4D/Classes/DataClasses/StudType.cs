/*
 * Lists framing member roles; each member but INVALID carries a Description caption that
 * EnumHellper.GetDescription returns, while INVALID has none and yields its own name.
 */
using System.ComponentModel;

namespace AlriDex.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The role of a framing member; the description is the member's caption.
    /// </summary>
    public enum StudType
    {
        /// <summary>
        /// Value zero, so an unset StudType is INVALID.
        /// </summary>
        INVALID,
        [Description("Header")]
        HeaderStud,
        [Description("King Stud")]
        KingStud,
        [Description("Sill")]
        SillStud,
        [Description("Trimmer Stud")]
        TrimmerStud,
        [Description("Top Trimmer Stud")]
        TopTrimmerStud,
        [Description("Bottom Trimmer Stud")]
        BottomTrimmerStud,
        [Description("Top Cripple Stud")]
        TopCrippleStud,
        [Description("Bottom Cripple Stud")]
        BottomCripleStud,
        [Description("Top Support Header")]
        TopSupportHeaderStud,
        /// <summary>
        /// Captions and names differ here: TopStud shows as Top Plate, and BottomStud as Bottom
        /// Plate.
        /// </summary>
        [Description("Top Plate")]
        TopStud,
        [Description("Bottom Plate")]
        BottomStud,
        [Description("Nogging")]
        NoggingStud,
        [Description("Vertical Stud")]
        VerticalStud,
        [Description("Free End Stud")]
        WallEndFEnd
    }
}
