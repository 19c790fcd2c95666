using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// The texts of the user interface. Each language is one embedded "key=value" file,
    /// Ac.Mui.Texts.&lt;language&gt;.txt; the current UI culture picks the file, English is the
    /// fallback.
    /// </summary>
    public static class Localization
    {
        private const string FallbackLanguage = "en";

        private static readonly ConcurrentDictionary<string, Dictionary<string, string>> Texts =
            new ConcurrentDictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// The text of the key, or the key itself.
        /// </summary>
        public static string GetString(string key) => GetString(key, key);

        public static string GetString(string key, string defaultValue) =>
            GetString(typeof(Localization).Assembly, key, defaultValue);

        /// <summary>
        /// The text of the key in the given assembly's files, or the default.
        /// </summary>
        public static string GetString(Assembly assembly, string key, string defaultValue)
        {
            if (key == null) return defaultValue;
            if (Load(assembly, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).TryGetValue(key, out string text)
                || Load(assembly, FallbackLanguage).TryGetValue(key, out text))
                return text;
            return defaultValue;
        }

        /// <summary>
        /// Every control below the container, at any depth, whose Text is a key gets that key's text.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            foreach (Control control in container.Controls)
            {
                string text = GetString(control.Text, null);
                if (text != null) control.Text = text;
                SetControlsText(control);
            }
        }

        private static Dictionary<string, string> Load(Assembly assembly, string language) =>
            Texts.GetOrAdd(assembly.FullName + "|" + language, _ => Read(assembly.GetManifestResourceStream("Ac.Mui.Texts." + language + ".txt")));

        private static Dictionary<string, string> Read(Stream stream)
        {
            var texts = new Dictionary<string, string>();
            if (stream == null) return texts;
            using (var reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0) texts[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
            return texts;
        }
    }
}
