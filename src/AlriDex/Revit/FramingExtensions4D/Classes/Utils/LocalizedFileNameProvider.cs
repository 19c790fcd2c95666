using System.Globalization;
using System.IO;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The file name with the current UI language before its extension ("Tab_de.png"), or the
        /// name as it is for English.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (language == "en") return fileName;
            return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
        }
    }
}
