/*
 * Forwards to Localization: current UI language first, then English, then the default.
 */
using Ac.Mui;

namespace AlriDex.Revit.Extentions.Utilities
{
    public static class TranslationUtilities
    {
        public static string GetText(string key, string defaultValue) => Localization.GetString(key, defaultValue);
    }
}
