/*
 * Markup extension that puts a localized string into XAML once, when the XAML is loaded.
 */
using System;
using System.Windows.Markup;
using Ac.Mui;

namespace AlriDex.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;
        private string _postfix = "";

        public TranslateExtension()
        {
        }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        /// <summary>
        /// ConstructorArgument links the property to the matching constructor parameter when the
        /// XAML is written back in positional form.
        /// </summary>
        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get { return _postfix; }
            set { _postfix = value; }
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With a default, Localization.GetString(key, default) is used, otherwise the
            // single-argument form; the postfix (empty unless set) is then appended. For example,
            // lookup "Save" plus postfix ":" gives "Save:".
            string val = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;
            if (ToUpper)
            {
                // Upper-cases with the current culture after the postfix is added, so "Save:"
                // becomes "SAVE:". Because a plain string is returned, the value stays fixed after
                // load.
                val = val.ToUpper();
            }
            return val;
        }
    }
}
