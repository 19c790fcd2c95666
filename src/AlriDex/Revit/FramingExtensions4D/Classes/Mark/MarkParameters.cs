using AlriDex.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The mark values written to a framing member.
    /// </summary>
    public class MarkParameters
    {
        public string Mark { get; set; }

        public string FmWoodGrade { get; set; }

        /// <summary>
        /// Writes Mark to "Mark" and, when asked, FmWoodGrade to "FM Wood Grade".
        /// </summary>
        public void Apply(Element element, bool applyFmWoodGrade = false)
        {
            FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
            if (applyFmWoodGrade)
                FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", FmWoodGrade);
        }
    }
}
