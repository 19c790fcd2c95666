/*
 * Forwards to Localization; without a default, a missing key comes back as itself.
 */
using Ac.Mui;

namespace AlriDex.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        public static string GetString(string key) => Localization.GetString(key);

        public static string GetString(string key, string defaultValue) => Localization.GetString(key, defaultValue);
    }
}
