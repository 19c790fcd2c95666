using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses;
using AlriDex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using Autodesk.Revit.DB.Structure;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of a stud type: its description, the same for every configuration, material
        /// and tab.
        /// </summary>
        public static string GetEnumName(StudType st, Config.ConfigurationType ct, StructuralMaterialType mt, string tabTag) =>
            EnumHellper.GetDescription(st);
    }
}
